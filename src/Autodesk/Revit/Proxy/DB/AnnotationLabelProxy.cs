/*
 * Wraps a native TagNote as a text element proxy by casting the pointer to TextElement for the
 * base constructors. Disposing runs the release hook, either with finalization suppressed or from
 * finalization, and the base Dispose always follows in a finally block.
 */
using System;
using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB;

internal class AnnotationLabelProxy : TextElementProxy
{
	internal unsafe AnnotationLabelProxy(TagNote* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
		: base((TextElement*)@object, owned)
	{
	}

	internal unsafe AnnotationLabelProxy(TagNote* @object)
		: base((TextElement*)@object)
	{
	}

	private void DestroyInstance()
	{
		ReleaseUnmanagedResources(disposing: true);
		GC.SuppressFinalize(this);
	}

	private void FinalizeInstance()
	{
		ReleaseUnmanagedResources(disposing: false);
	}

	/// <summary>
	/// This hook is empty here. An override can free the label's own native state before the base
	/// proxy is disposed.
	/// </summary>
	internal virtual void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
	}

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
