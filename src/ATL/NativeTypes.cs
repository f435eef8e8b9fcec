/*
 * Declares native C++ classes as fixed-size managed value types so that managed code can hold and
 * pass pointers to them. Each struct's byte size comes from its StructLayout Size, not from its
 * fields. Every one declares a single private long, which covers the 8-byte types exactly but only
 * the first 8 bytes of the 40-byte critical section and the 24-byte variant. No member reads that
 * field, so the contents are reached through native calls or raw pointer writes, as Module1's
 * helpers do.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ATL
{
	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct CAtlComModule
	{
		private long value;
	}

	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct CAtlReleaseManagedClassFactories
	{
		private long value;
	}

	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct CAtlStringMgr
	{
		private long value;
	}

	/// <summary>
	/// Holds one BSTR pointer, or null.
	/// </summary>
	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct CComBSTR
	{
		private long value;
	}

	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct CFileTimeSpan
	{
		private long value;
	}

	/// <summary>
	/// Holds one native handle; zero means none.
	/// </summary>
	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct CHandle
	{
		private long value;
	}

	/// <summary>
	/// Module1.nilStringData is of this type. AttachStringManager pins its address with fixed and
	/// passes it to SetNilStringManager along with the host's string manager, and
	/// DetachStringManager passes null in place of the manager at exit.
	/// </summary>
	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct CNilStringData
	{
		private long value;
	}

	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct IAtlStringMgr
	{
		private long value;
	}

	/// <summary>
	/// ClearAtlAci empties one by writing zero to all 8 bytes through its pointer.
	/// </summary>
	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct aci
	{
		private long value;
	}

	/// <summary>
	/// ATL string with the layout of AString: a pointer to its characters.
	/// </summary>
	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct up
	{
		private long value;
	}

	/// <summary>
	/// uq through wo share this same layout of one private long in 8 bytes.
	/// </summary>
	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct uq
	{
		private long value;
	}

	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct uv
	{
		private long value;
	}

	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct ux
	{
		private long value;
	}

	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct uz
	{
		private long value;
	}

	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct vb
	{
		private long value;
	}

	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct ve
	{
		private long value;
	}

	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct vg
	{
		private long value;
	}

	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct vi
	{
		private long value;
	}

	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct vk
	{
		private long value;
	}

	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct vm
	{
		private long value;
	}

	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct vo
	{
		private long value;
	}

	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct vq
	{
		private long value;
	}

	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct vs
	{
		private long value;
	}

	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct vu
	{
		private long value;
	}

	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct vw
	{
		private long value;
	}

	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct vy
	{
		private long value;
	}

	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct wa
	{
		private long value;
	}

	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct wc
	{
		private long value;
	}

	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct we
	{
		private long value;
	}

	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct wg
	{
		private long value;
	}

	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct wi
	{
		private long value;
	}

	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct wk
	{
		private long value;
	}

	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct wm
	{
		private long value;
	}

	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct wo
	{
		private long value;
	}

	/// <summary>
	/// Wraps one _RTL_CRITICAL_SECTION at offset zero.
	/// </summary>
	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 40)]
	internal struct CComCriticalSection
	{
		/// <summary>
		/// Only the first 8 of the 40 bytes are named, and Size = 40 reserves the rest, so a copy
		/// of the struct by value carries the whole critical section.
		/// </summary>
		private long value;
	}

	/// <summary>
	/// Holds one VARIANT at offset zero.
	/// </summary>
	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	internal struct CComVariant
	{
		/// <summary>
		/// Here too 8 bytes are named, and Size = 24 supplies the other 16.
		/// </summary>
		private long value;
	}
}

namespace ATL.ATLImplementationDetails
{
	/// <summary>
	/// Constructing it initializes the string manager.
	/// </summary>
	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct CAtlStringMgrStaticInitializer
	{
		private long value;
	}
}
