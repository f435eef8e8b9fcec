using System.Runtime.CompilerServices;

namespace c
{
	/// <summary>
	/// Tag that selects the placement forms of new and delete.
	/// </summary>
	[NativeCppClass]
	internal struct __clr_placement_new_t
	{
	}
}

namespace f
{
	/// <summary>
	/// Tag that selects the placement forms of new and delete.
	/// </summary>
	[NativeCppClass]
	internal struct __clr_placement_new_t
	{
	}
}

namespace m
{
	/// <summary>
	/// Tag that selects the placement forms of new and delete.
	/// </summary>
	[NativeCppClass]
	internal struct __clr_placement_new_t
	{
	}
}

namespace q
{
	/// <summary>
	/// Tag that selects the placement forms of new and delete.
	/// </summary>
	[NativeCppClass]
	internal struct __clr_placement_new_t
	{
	}
}
