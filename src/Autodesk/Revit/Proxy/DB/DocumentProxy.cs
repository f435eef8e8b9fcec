namespace Autodesk.Revit.Proxy.DB;

/// <summary>
/// Wraps a native document, which the host owns.
/// </summary>
internal class DocumentProxy
{
	private unsafe readonly ADocument* m_pNativeObject;

	internal unsafe DocumentProxy(ADocument* @object)
	{
		m_pNativeObject = @object;
	}

	internal unsafe ADocument* getNativeObjectAsADocument()
	{
		return m_pNativeObject;
	}

	/// <summary>
	/// Read access to the document goes through its controlled access, which shares its address.
	/// </summary>
	internal unsafe ControlledConstDocAccess* getNativeObjectAsControlledConstDocAccess()
	{
		return (ControlledConstDocAccess*)m_pNativeObject;
	}
}
