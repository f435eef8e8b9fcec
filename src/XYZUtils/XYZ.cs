using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace XYZUtils;

/// <summary>
/// A native point: three doubles, 24 bytes.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct XYZ
{
	private double x;

	private double y;

	private double z;
}
