/*
 * Base for the app theme: subclasses provide fonts, images, colors, top bar and footer, while the
 * dictionary defaults to the French LFDictionary. The static Instance reads the configured theme
 * on every access rather than caching it.
 */
using PriveNo.Shared.Theme.Pages;
using PriveNo.Shared.Theme.Widgets;
using System;

namespace PriveNo.Shared.Theme.App
{
    public abstract class LFTheme : ILFTheme
    {
        protected LFTheme()
        {
        }

        public virtual ILFDictionary Dictionary { get; } = new LFDictionary();

        public abstract ILFFontCatalogue FontCatalogue { get; }

        public abstract ILFImageSet ImageSet { get; }

        public abstract ILFColorPalette ColorPalette { get; }

        // ----

        public static ILFTheme Instance => PriveNo.Instance.Configuration.AppTheme;

        /// <summary>
        /// Combines the subclass's top bar, built with the back action, and its footer into one
        /// page theme.
        /// </summary>
        public virtual ITopBarPageTheme GetTopBarPageTheme(Action backAction)
            => new TopBarPageTheme(this.GetTopBarTheme(backAction), this.GetFooterTheme());

        public abstract ITopBarTheme GetTopBarTheme(Action backAction = null);

        public abstract IFooterTheme GetFooterTheme();
    }
}
