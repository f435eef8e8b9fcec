/*
 * Declares four eight-byte iterator layouts in the std70 namespace; as separate types, one cannot
 * be passed where another is expected.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace std70;

// Iterators over native arrays: each holds the current element's address.

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct atd
{
	/// <summary>
	/// Kept as a private long rather than a typed pointer, the address offers no pointer arithmetic
	/// to managed code.
	/// </summary>
	private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ate
{
	private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct atf
{
	private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct atg
{
	private long value;
}
