/*
 * An opaque native value. The layout attribute reserves 130 bytes for it.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 130)]
[UnsafeValueType]
internal struct LargeNativeBuffer
{
	private long value;
}
