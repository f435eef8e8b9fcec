using System;
using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB;

/// <summary>
/// Wraps native formatted text; an owned one is freed by Dispose through its deleting destructor.
/// </summary>
internal class FormattedTextProxy : IDisposable
{
	private unsafe FormattedText* m_pNativeObject;

	private readonly bool m_owned;

	internal unsafe FormattedTextProxy(FormattedText* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
	{
		m_pNativeObject = @object;
		m_owned = owned;
	}

	internal unsafe FormattedText* getNativeObjectAsFormattedText()
	{
		return m_pNativeObject;
	}

	public unsafe void Dispose()
	{
		if (m_owned && m_pNativeObject != null)
		{
			Module1.DeletingDestructor(m_pNativeObject, 1u);
		}

		m_pNativeObject = null;
	}
}
