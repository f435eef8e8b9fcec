namespace Autodesk.Revit.Proxy.DB;

/// <summary>
/// A point, copied by value from the native XYZ.
/// </summary>
internal class XYZProxy
{
	public double X { get; }

	public double Y { get; }

	public double Z { get; }

	internal XYZProxy(double x, double y, double z)
	{
		X = x;
		Y = y;
		Z = z;
	}
}
