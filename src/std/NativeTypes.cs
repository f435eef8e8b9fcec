/*
 * Gives the std namespace fixed-size native layouts for standard-library types and helpers, so
 * signatures can name them while their contents stay opaque. All structs but two are eight bytes
 * with one private 64-bit field; qf and sg are thirty-two bytes, each with a nested sixteen-byte
 * _Bxty. _Stop_state, aem and stop_token form a chain: a token points at the shared stop state,
 * whose first field is the atomic count. memory_order supplies the ordering argument for atomic
 * operations.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace std;

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct _Container_base0
{
	/// <summary>
	/// As in every eight-byte struct here, the private long sets the size and an eight-byte
	/// alignment; no member in these types reads it.
	/// </summary>
	private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct _Exact_args_t
{
	private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct _Fake_allocator
{
	private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct _Fake_proxy_ptr_impl
{
	private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct _Iterator_base12
{
	private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct _Locinfo
{
	private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct _One_then_variadic_args_t
{
	private long value;
}

/// <summary>
/// Shared stop state; its first field is the reference count (aem).
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct _Stop_state
{
	private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct _Zero_then_variadic_args_t
{
	private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct aaw
{
	private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct acg
{
	private long value;
}

/// <summary>
/// Atomic 32-bit count that AtomicFetchAdd updates.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct aem
{
	/// <summary>
	/// The count is 32 bits, yet the struct reserves eight bytes, so it matches the other
	/// eight-byte layouts in size and alignment rather than the count's own width.
	/// </summary>
	private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ahc
{
	private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ahd
{
	private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ahe
{
	private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ahf
{
	private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ahi
{
	private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ahk
{
	private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ahm
{
	private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ahq
{
	private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct atj
{
	private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct atp
{
	private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct atr
{
	private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ats
{
	private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct atw
{
	private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct atz
{
	private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct aub
{
	private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct auc
{
	private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct aud
{
	private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct aue
{
	private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct cc
{
	private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ch
{
	private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct piecewise_construct_t
{
	private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct qe
{
	private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct sf
{
	private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct sm
{
	private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct sq
{
	private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct sr
{
	private long value;
}

/// <summary>
/// Holds a pointer to the shared _Stop_state, or null.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct stop_token
{
	/// <summary>
	/// A null pointer means the token shares no stop state, so any use must check for zero before
	/// reaching the count at the start of _Stop_state.
	/// </summary>
	private long value;
}

/// <summary>
/// Only one eight-byte field is declared; the remaining twenty-four bytes exist through Size alone
/// and cannot be reached by name from managed code.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 32)]
internal struct qf
{
	private long value;

	/// <summary>
	/// Because _Bxty is nested, qf._Bxty and sg._Bxty are different types despite equal name and
	/// size, so a value of one cannot be used where the other is expected.
	/// </summary>
	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct _Bxty
	{
		private long value;
	}
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 32)]
internal struct sg
{
	private long value;

	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct _Bxty
	{
		private long value;
	}
}

/// <summary>
/// Memory order of an atomic operation; the default is relaxed.
/// </summary>
internal enum memory_order
{
	/// <summary>
	/// With no explicit value it is zero, which is also default(memory_order), so a zero-filled or
	/// defaulted value means relaxed: the operation stays atomic but orders no other memory
	/// accesses around it.
	/// </summary>
	memory_order_relaxed
}
