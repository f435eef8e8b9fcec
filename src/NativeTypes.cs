using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ADocument
{
	private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct AObject
{
	private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ARuntimeClass
{
	private long value;
}

/// <summary>
/// Native string: a pointer to its zero-terminated UTF-16 characters.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct AString
{
	private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct CDumpContext
{
	private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ControlledConstDocAccess
{
	private long value;
}

/// <summary>
/// The host's hospice for native objects discarded by finalizers: the first field is the head of its list.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct DiscardedObjectsHospice
{
	private long value;

	/// <summary>
	/// Holds the critical section it entered, so the destructor leaves that same section.
	/// </summary>
	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct CriticalBlock
	{
		private long value;
	}
}

/// <summary>
/// Native element id: the 64-bit id value, passed by value.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ElementId
{
	private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct EoaType
{
	private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct FailureMessageKey
{
	private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct FieldLocation
{
	private long value;
}

/// <summary>
/// Native formatted text of 24 bytes; freed with DestroyFormattedText and a sized delete of 24.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct FormattedText
{
	private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct HINSTANCE__
{
	private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct Int64Wrapper
{
	private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct InternalAPIMapsInitializer
{
	private long value;
}

/// <summary>
/// Native array of XYZ points, 24 bytes apart: first, last and end pointers.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct LayoutRecord
{
	private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct Leader
{
	private long value;
}

/// <summary>
/// Native parameter formatting of 112 bytes; it comes from the pool and goes back through PoolFree.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 112)]
internal struct ParamFormatting
{
	private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct PartitionId
{
	private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct PrivateReferenceCount
{
	private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ProxyLink
{
	private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ProxyObject
{
	private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ReferenceCount
{
	private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct RevitApplication
{
	private long value;
}

/// <summary>
/// Native array of 112-byte ParamFormattings that label formattings are written into: first, last and end pointers.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct SessionRecord
{
	private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct TagNote
{
	private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct TextElement
{
	private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct TextElementAttributes
{
	private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct TextNote
{
	private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct TextNoteAttributes
{
	private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct TextNoteOptions
{
	private long value;
}

/// <summary>
/// Native text range of eight bytes, owned by TextRangeProxy.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct TextRange
{
	private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ThreadSafeReferenceCount
{
	private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct TokenRecord
{
	private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct TreeNodeAllocator
{
	private long value;
}

/// <summary>
/// Holds one GC handle, stored as its 64-bit value.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct UnmanagedBoxData
{
	private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct _Cvtvec
{
	private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct _EXCEPTION_POINTERS
{
	private long value;
}

/// <summary>
/// Native critical section; 40 bytes, as on the host.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 40)]
internal struct _RTL_CRITICAL_SECTION
{
	private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct __std_exception_data
{
	private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct _s__ThrowInfo
{
	private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct abc
{
	private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct abd
{
	private long value;
}

/// <summary>
/// Owning holder of one ParamFormatting; zero means empty.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct asf
{
	private long value;
}

/// <summary>
/// Native array of ParamFormatting holders: first, last and end pointers.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct asg
{
	private long value;
}

/// <summary>
/// Owning holder of one FormattedText; zero means empty.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct asj
{
	private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ask
{
	private long value;
}

/// <summary>
/// Native array of Leader pointers: first, last and end pointers.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct asm
{
	private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct atu
{
	private long value;
}

/// <summary>
/// Holds one GC handle whose target is the current load failure message.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct auj
{
	private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ck
{
	private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct eq
{
	private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct er
{
	private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct he
{
	private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct hg
{
	private long value;
}

/// <summary>
/// Native array of ElementIds: first, last and end pointers.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct oa
{
	private long value;
}

/// <summary>
/// Native VARIANT of 24 bytes.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct tagVARIANT
{
	private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ReferenceableClass
{
	private long value;

	/// <summary>
	/// Empty when it points at nothing.
	/// </summary>
	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct ProxyHolder
	{
		private long value;
	}
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct OnDetachedField
{
	private long value;

	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct OnDetachedFieldConcept
	{
		private long value;
	}
}
