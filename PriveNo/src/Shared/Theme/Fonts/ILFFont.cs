namespace PriveNo.Shared.Theme.Fonts
{
    public interface ILFFont
    {
        float Size { get; }
        string FileName { get; }
        string Extension { get; }
        /// <summary>
        /// Android typeface for the font named by FileName and Extension.
        /// </summary>
        Android.Graphics.Typeface Typeface { get; }
    }
}
