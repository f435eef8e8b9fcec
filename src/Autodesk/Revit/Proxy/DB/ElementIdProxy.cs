namespace Autodesk.Revit.Proxy.DB;

/// <summary>
/// An element id, copied by value from the native one.
/// </summary>
internal class ElementIdProxy
{
	public long Value { get; }

	internal unsafe ElementIdProxy(ElementId id)
	{
		Value = *(long*)&id;
	}
}
