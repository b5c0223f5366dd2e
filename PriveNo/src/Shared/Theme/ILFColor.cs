namespace PriveNo.Shared.Theme
{
    public interface ILFColor
    {
        /// <summary>
        /// Only Alpha can be set; R, G and B are read-only.
        /// </summary>
        byte Alpha { get; set; }
        byte R { get; }
        byte G { get; }
        byte B { get; }
        Android.Graphics.Color Color { get; }
        ILFColor WithOpacity(byte opacity);
    }
}
