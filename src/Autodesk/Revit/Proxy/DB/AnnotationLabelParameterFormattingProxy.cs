using System;
using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB;

/// <summary>
/// Wraps one native parameter formatting of a label; an owned one is given back to the pool by
/// Dispose through its deleting destructor.
/// </summary>
internal class AnnotationLabelParameterFormattingProxy : IDisposable
{
	private unsafe ParamFormatting* m_pNativeObject;

	private readonly bool m_owned;

	internal unsafe AnnotationLabelParameterFormattingProxy(ParamFormatting* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
	{
		m_pNativeObject = @object;
		m_owned = owned;
	}

	internal unsafe ParamFormatting* getNativeObjectAsParamFormatting()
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
