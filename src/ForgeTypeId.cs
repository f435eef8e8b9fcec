/*
 * An eight-byte native value whose Release passes its address to Module1.DestroyForgeTypeId.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ForgeTypeId
{
	private long value;

	[SpecialName]
	public static unsafe void Release(ForgeTypeId* A_0)
	{
		Module1.DestroyForgeTypeId(A_0);
	}
}
