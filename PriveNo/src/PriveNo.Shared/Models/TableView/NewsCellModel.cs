/*
 * Turns one news item into the themed parts of a table cell: date, title, body text, remote image,
 * separator color and a link hint icon. Fonts, palette colors and images come from the
 * LFTheme.Instance singleton, so the app theme must be configured before a cell is built.
 * Selection is routed through the base OnSelection to ActionTriggered, which passes the stored
 * news to the caller's callback.
 */
using PriveNo.Shared.Theme.App;
using PriveNo.Shared.Theme.Widgets;
using System;

namespace PriveNo.Shared.Models.TableView
{
    public class NewsCellModel : CellModel
    {
        private readonly INews News;

        public NewsCellModel(INews news, Action<INews> onSelection)
        {
            // A null news throws at the first member read below.
            BackgroundColor = Theme.LFColor.White;

            // RegularFont takes the catalogue's default size, which is 18 in LFFontCatalogue.
            DateTheme = new LFLabelThemeBuilder()
                        .SetText(news.FormattedDateTime)
                        .SetTextColor(LFTheme.Instance.ColorPalette.NewsCellDateTimeColor)
                        .SetFont(LFTheme.Instance.FontCatalogue.RegularFont())
                        .SetBackgroundColor(Theme.LFColor.Clear)
                        .Build();

            TitleTheme = new LFLabelThemeBuilder()
                        .SetText(new Theme.LFString(news.Title))
                        .SetTextColor(LFTheme.Instance.ColorPalette.NewsCellTitleColor)
                        .SetFont(LFTheme.Instance.FontCatalogue.BoldFontOfSize(20))
                        .SetBackgroundColor(Theme.LFColor.Clear)
                        .Build();

            TextTheme = new LFLabelThemeBuilder()
                        .SetText(new Theme.LFString(news.Text))
                        .SetTextColor(LFTheme.Instance.ColorPalette.NewsCellTextColor)
                        .SetFont(LFTheme.Instance.FontCatalogue.LightFontOfSize(20))
                        .SetBackgroundColor(Theme.LFColor.Clear)
                        .SetTextAlignment(eTextAlignment.Justified)
                        .Build();

            // The news image URL is paired with the theme's news placeholder image.
            Image = new Theme.LFRemoteImageViewTheme(news.ImageUrl, LFTheme.Instance.ImageSet.NewsPlaceholder, LFImageScaleType.ScaleToFit);

            Separator = LFTheme.Instance.ColorPalette.NewsCellSeparatorColor;

            LinkHintImageTheme = new LFImageViewTheme(LFTheme.Instance.ImageSet.LinkHint, LFImageScaleType.ScaleToFit);
            // The hint is hidden when the news has no link, the same test HasLink uses.
            LinkHintImageTheme.SetHidden(string.IsNullOrEmpty(news.Link));

            // Wired to ActionTriggered instead of the callback itself, so the callback receives
            // this cell's news.
            this.OnSelection = ActionTriggered;

            OnNewsSelection = onSelection;
            this.News = news;
        }

        public ILFLabelTheme DateTheme { get; protected set; }
        public ILFImageViewTheme LinkHintImageTheme { get; protected set; }
        public ILFLabelTheme TitleTheme { get; protected set; }
        public ILFLabelTheme TextTheme { get; protected set; }
        public Theme.ILFRemoteImageViewTheme Image { get; protected set; }
        public Theme.ILFColor Separator { get; protected set; }

        private Action<INews> OnNewsSelection { get; }

        public bool HasImage() => !string.IsNullOrEmpty(this.News.ImageUrl);

        public bool HasLink() => !string.IsNullOrEmpty(this.News.Link);

        /// <summary>
        /// A null callback makes selection do nothing.
        /// </summary>
        private void ActionTriggered() => this.OnNewsSelection?.Invoke(this.News);
    }
}
