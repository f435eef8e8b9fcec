/*
 * A sixteen-byte native value whose Destroy passes its address to Module1.__ExceptionPtrDestroy.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace std;

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct exception_ptr
{
	private long value;

	[SpecialName]
	public static unsafe void Destroy(exception_ptr* A_0)
	{
		Module1.__ExceptionPtrDestroy(A_0);
	}
}
