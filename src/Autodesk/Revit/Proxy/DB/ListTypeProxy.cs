/*
 * List styles numbered from zero, with Mixed first and None second.
 */
namespace Autodesk.Revit.Proxy.DB
{
    internal enum ListTypeProxy
    {
        Mixed = 0,
        None = 1,
        Bullet = 2,
        ArabicNumbers = 3,
        LowerCaseLetters = 4,
        UpperCaseLetters = 5
    }
}
