using PriveNo.Shared.Theme.Widgets;

namespace PriveNo.Shared.Theme
{
    /// <summary>
    /// Image view theme for an image at Url, with a Placeholder image.
    /// </summary>
    public interface ILFRemoteImageViewTheme : ILFImageViewTheme
    {
        string Url { get; }
        ILFImage Placeholder { get; }
    }
}
