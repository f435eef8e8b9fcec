namespace Autodesk.Revit.Proxy.DB
{
    /// <summary>
    /// The leader attachment as a raw int, with the same values as the native LeaderAtachement.Enum.
    /// </summary>
    internal enum LeaderAtachementProxy
    {
    }
}
