/*
 * Android base for app fonts: a subclass names the asset file, the extension defaults to .otf and
 * the size defaults to 18 unless set. Typeface loads "fonts/" plus the file name plus the
 * extension from the application's assets, so a FileName of "X" loads fonts/X.otf.
 */
using Android.Content;
using Android.Graphics;

namespace PriveNo.Shared.Theme.Fonts
{
    public abstract class LFFont : ILFFont
    {
        //..................................................public constants
        public const float DEFAULT_FONT_SIZE = 18;

        //..................................................child properties
        public virtual string Extension { get { return ".otf"; } }
        public abstract string FileName { get; }
        public float Size { get; private set; } = DEFAULT_FONT_SIZE;

        //..................................................constructor
        protected LFFont()
        {
        }

        protected LFFont(float size)
        {
            SetSize(size);
        }

        //..................................................child methods
        public void SetSize(float size)
        {
            Size = size;
        }

        public Android.Graphics.Typeface Typeface
        {
            get
            {
                // Creates a new Typeface on each read, and needs
                // LFSettings.Instance.ApplicationContext to be set beforehand.
                return Android.Graphics.Typeface.CreateFromAsset(LFSettings.Instance.ApplicationContext.Assets, string.Format("fonts/{0}{1}", FileName, Extension));
            }
        }
    }
}
