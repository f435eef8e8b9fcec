namespace Autodesk.Revit.Proxy.DB;

/// <summary>
/// Wraps a native leader, which its text note owns.
/// </summary>
internal class LeaderProxy
{
	private unsafe readonly Leader* m_pNativeObject;

	internal unsafe LeaderProxy(Leader* @object)
	{
		m_pNativeObject = @object;
	}

	internal unsafe Leader* getNativeObjectAsLeader()
	{
		return m_pNativeObject;
	}
}
