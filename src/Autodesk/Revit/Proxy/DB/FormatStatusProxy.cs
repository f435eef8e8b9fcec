/*
 * Three-state status whose values run from None through All to Mixed.
 */
namespace Autodesk.Revit.Proxy.DB
{
    internal enum FormatStatusProxy
    {
        None = 0,
        All = 1,
        Mixed = 2
    }
}
