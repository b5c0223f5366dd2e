/*
 * String wrapper that exposes its value, case conversions that return ILFString, and a substring
 * check.
 */
namespace PriveNo.Shared.Theme
{
    public interface ILFString
    {
        string Value { get; }
        ILFString ToUpper();
        ILFString ToLower();
        bool Contains(string value);
    }
}
