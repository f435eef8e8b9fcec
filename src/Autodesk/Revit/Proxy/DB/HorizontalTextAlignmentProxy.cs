namespace Autodesk.Revit.Proxy.DB
{
    /// <summary>
    /// The horizontal alignment as a raw int, with the same values as the native HorizontalTextAlignment.Enum.
    /// </summary>
    internal enum HorizontalTextAlignmentProxy
    {
    }
}
