namespace Autodesk.Revit.Proxy.DB
{
    /// <summary>
    /// The vertical alignment as a raw int, with the same values as the native VerticalTextAlignment.Enum.
    /// </summary>
    internal enum VerticalTextAlignmentProxy
    {
    }
}
