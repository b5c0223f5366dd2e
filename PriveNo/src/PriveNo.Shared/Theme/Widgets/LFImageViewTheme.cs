/*
 * Theme for an image view: the image, how it is scaled and its size. It starts as LFImage.None and
 * Util.Size.Zero, with the scale type at its enum default. The copy constructor takes the image
 * and scale type from another theme, and each property also has its own setter.
 */
namespace PriveNo.Shared.Theme.Widgets
{
    public class LFImageViewTheme : WidgetTheme, ILFImageViewTheme
    {
        //..................................................child properties
        public ILFImage Image { get; set; } = LFImage.None;
        public LFImageScaleType ScaleType { get; set; }
        public Util.Size Size { get; set; } = Util.Size.Zero;

        //..................................................constructor
        public LFImageViewTheme() { }
        public LFImageViewTheme(ILFImage image)
        {
            SetImage(image);
        }
        public LFImageViewTheme(ILFImage image, LFImageScaleType scaleType)
        {
            SetImage(image);
            SetScaleType(scaleType);
        }
        /// <summary>
        /// Size is not taken from the source theme and stays Util.Size.Zero.
        /// </summary>
        public LFImageViewTheme(ILFImageViewTheme imageViewTheme) : base(imageViewTheme)
        {
            SetImage(imageViewTheme.Image);
            SetScaleType(imageViewTheme.ScaleType);
        }

        //...................................................child methods
        public void SetImage(ILFImage image)
        {
            Image = image;
        }

        public void SetScaleType(LFImageScaleType scaleType)
        {
            ScaleType = scaleType;
        }

        public void SetSize(Util.Size size)
        {
            Size = size;
        }

        //...................................................helpers
        public override string ToString()
        {
            // Returns null rather than throwing when Image is null.
            return Image?.ToString();
        }
    }
}
