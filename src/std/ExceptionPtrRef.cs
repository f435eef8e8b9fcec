/*
 * A native value type whose two-pointer CopyFrom method has an empty body.
 */
using System.Runtime.CompilerServices;

namespace std;

[NativeCppClass]
internal struct ExceptionPtrRef
{
	[SpecialName]
	public static unsafe void CopyFrom(ExceptionPtrRef* A_0, ExceptionPtrRef* A_1)
	{
	}
}
