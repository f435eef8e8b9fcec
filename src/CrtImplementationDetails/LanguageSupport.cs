using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CrtImplementationDetails;

/// <summary>
/// The loader's handle: holds at offset zero the GC handle of the current load failure message.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct LanguageSupport
{
	private auj value;
}
