/*
 * Wraps a native TextNote as a text element proxy by casting the pointer to TextElement.
 * Dispose(true) and Dispose(false) both run the release hook, and the base class is disposed in a
 * finally block even if the hook throws.
 */
using System;
using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB;

internal class TextNoteProxy : TextElementProxy
{
	internal unsafe TextNoteProxy(TextNote* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
		: base((TextElement*)@object, owned)
	{
	}

	internal unsafe TextNoteProxy(TextNote* @object)
		: base((TextElement*)@object)
	{
	}

	private void DestroyInstance()
	{
		ReleaseUnmanagedResources(disposing: true);
		// Suppressing finalization stops the finalizer from running on an object that is already
		// disposed.
		GC.SuppressFinalize(this);
	}

	private void FinalizeInstance()
	{
		ReleaseUnmanagedResources(disposing: false);
	}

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
