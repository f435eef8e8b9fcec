using System;
using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB;

/// <summary>
/// Disposable base of the element proxies: holds the native object and whether it owns it, and
/// frees an owned one at most once, whether by Dispose or finalization.
/// </summary>
internal class ElementProxy : IDisposable
{
	protected unsafe void* m_pNativeObject;

	protected bool m_owned;

	/// <summary>
	/// With owned true the proxy frees the native object; otherwise it never does.
	/// </summary>
	internal unsafe ElementProxy(void* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
	{
		m_pNativeObject = @object;
		m_owned = owned;
	}

	/// <summary>
	/// By default the proxy does not own the native object.
	/// </summary>
	internal unsafe ElementProxy(void* @object)
		: this(@object, false)
	{
	}

	~ElementProxy()
	{
		Dispose(false);
	}

	/// <summary>
	/// Returns null once released.
	/// </summary>
	internal unsafe void* getNativeObject()
	{
		return m_pNativeObject;
	}

	/// <summary>
	/// Frees as TextRangeProxy does: Dispose deletes directly; finalization hands the object to the
	/// running application's hospice, else deletes it only when Module1.CanDeleteInFinalizer says
	/// that is safe. The pointer is cleared either way, so a second call does nothing.
	/// </summary>
	private unsafe void ReleaseNativeObject([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		void* nativeObject = m_pNativeObject;
		if (nativeObject != null && m_owned)
		{
			if (disposing)
			{
				Module1.delete(nativeObject);
			}
			else if (Module1.GetRunningApplication() != null)
			{
				Module1.AddToHospice(Module1.GetDiscardedObjectsHospice(Module1.GetRunningApplication()), nativeObject);
			}
			else if (Module1.CanDeleteInFinalizer())
			{
				Module1.delete(nativeObject);
			}
		}

		m_pNativeObject = null;
	}

	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
	{
		ReleaseNativeObject(A_0);
	}

	public void Dispose()
	{
		Dispose(true);
		// The native object is already released, so finalization would add nothing.
		GC.SuppressFinalize(this);
	}
}
