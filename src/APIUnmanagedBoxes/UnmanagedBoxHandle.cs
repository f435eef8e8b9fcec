/*
 * An eight-byte native handle. Its assignment and its release both hand the handle's memory, cast
 * to UnmanagedBoxData, to Module1 functions.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace APIUnmanagedBoxes;

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct UnmanagedBoxHandle
{
	private long value;

	[SpecialName]
	public unsafe static void Assign(UnmanagedBoxHandle* A_0, UnmanagedBoxHandle* A_1)
	{
		// A null destination makes the assignment do nothing.
		if (A_0 != null)
		{
			Module1.AssignUnmanagedBox((UnmanagedBoxData*)A_0, (UnmanagedBoxData*)A_1);
		}
	}

	[SpecialName]
	public unsafe static void Release(UnmanagedBoxHandle* A_0)
	{
		Module1.DestroyUnmanagedBox((UnmanagedBoxData*)A_0);
	}
}
