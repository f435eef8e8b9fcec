namespace Autodesk.Revit.Proxy.DB
{
    /// <summary>
    /// The leader type as a raw int, with the same values as the native TextNoteLeaderTypes.Enum.
    /// </summary>
    internal enum TextNoteLeaderTypesProxy
    {
    }
}
