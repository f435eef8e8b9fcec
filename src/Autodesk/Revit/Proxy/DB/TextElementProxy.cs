using System;
using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB;

internal class TextElementProxy : ElementProxy
{
	/// <summary>
	/// The owned flag goes to the base proxy, which frees the native element only when it owns it.
	/// </summary>
	internal unsafe TextElementProxy(TextElement* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
		: base(@object, owned)
	{
	}

	/// <summary>
	/// Without an owned flag the base proxy's default ownership applies.
	/// </summary>
	internal unsafe TextElementProxy(TextElement* @object)
		: base(@object)
	{
	}

	/// <summary>
	/// Explicit dispose path; finalization is suppressed since cleanup already ran.
	/// </summary>
	private void DestroyInstance()
	{
		ReleaseUnmanagedResources(disposing: true);
		GC.SuppressFinalize(this);
	}

	/// <summary>
	/// Finalizer path; managed objects must not be touched here.
	/// </summary>
	private void FinalizeInstance()
	{
		ReleaseUnmanagedResources(disposing: false);
	}

	internal virtual void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
	}

	/// <summary>
	/// Each branch runs its own cleanup first, then the base's in a finally, so the base is freed
	/// even if cleanup throws.
	/// </summary>
	protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
	{
		if (A_0)
		{
			try
			{
				DestroyInstance();
			}
			finally
			{
				base.Dispose(true);
			}
		}
		else
		{
			try
			{
				FinalizeInstance();
			}
			finally
			{
				base.Dispose(false);
			}
		}
	}
}
