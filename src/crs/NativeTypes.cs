/*
 * Declares two opaque eight-byte native layouts in the crs namespace, each one private 64-bit
 * field.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace crs;

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ati
{
	private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct atl
{
	private long value;
}
