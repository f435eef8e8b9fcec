namespace Autodesk.Revit.Proxy.DB;

/// <summary>
/// Wraps native text note options, which the caller owns.
/// </summary>
internal class TextNoteOptionsProxy
{
	private unsafe readonly TextNoteOptions* m_pNativeObject;

	internal unsafe TextNoteOptionsProxy(TextNoteOptions* @object)
	{
		m_pNativeObject = @object;
	}

	internal unsafe TextNoteOptions* getNativeObjectAsTextNoteOptions()
	{
		return m_pNativeObject;
	}
}
