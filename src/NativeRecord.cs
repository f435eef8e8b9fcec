/*
 * An opaque native value. The layout attribute reserves 60 bytes for it.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 60)]
[UnsafeValueType]
internal struct NativeRecord
{
	private long value;
}
