namespace PriveNo.Shared.Theme
{
    public interface ILFString
    {
        string Value { get; }
    }
}
