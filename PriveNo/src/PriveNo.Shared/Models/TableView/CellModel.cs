/*
 * Display models for table rows: a base that carries a background color, a selection callback and
 * a height, with subclasses for image, text and header rows. Text rows take their background from
 * the label theme unless a color is passed. A header row is clear only when it is built without a
 * theme.
 */
using PriveNo.Shared.Theme;
using PriveNo.Shared.Theme.Widgets;

namespace PriveNo.Shared.Models.TableView
{
    public class CellModel
    {
        public ILFColor BackgroundColor { get; set; } = LFColor.Clear;
        public System.Action OnSelection { get; set; }
        /// <summary>
        /// Stays 0 unless a subclass sets or overrides it.
        /// </summary>
        public virtual float Height { get; protected set; }

        public CellModel() { }

        public CellModel(System.Action onSelection)
        {
            this.OnSelection = onSelection;
        }
    }

    public class ImageCellModel : CellModel
    {
        public readonly ILFImageViewTheme ImageViewTheme;

        private float _Height { get; set; } = 0;

        public override float Height {
            get {
                // An image row has a fixed height of 250 whenever a theme is present. Without one
                // it falls back to the base height, which is 0 by default.
                if (ImageViewTheme != null)
                {
                    return 250;
                }

                return base.Height;
            }
        }

        public ImageCellModel(ILFImageViewTheme imageViewTheme)
        {
            this.ImageViewTheme = imageViewTheme;
        }
    }

    public class TextCellModel : CellModel
    {
        public ILFLabelTheme Theme { get; protected set; }

        public TextCellModel() { }
        /// <summary>
        /// The theme is dereferenced, so passing null throws NullReferenceException.
        /// </summary>
        public TextCellModel(ILFLabelTheme theme) { 
            this.Theme = theme;
            this.BackgroundColor = theme.BackgroundColor;
        }
        public TextCellModel(ILFLabelTheme theme, System.Action onSelection) : base(onSelection) { 
            this.Theme = theme;
            this.BackgroundColor = theme.BackgroundColor;
        }
        /// <summary>
        /// The explicit color overrides the theme's own background.
        /// </summary>
        public TextCellModel(ILFLabelTheme theme, System.Action onSelection, ILFColor backgroundColor) : base(onSelection)
        {
            this.Theme = theme;
            this.BackgroundColor = backgroundColor;
        }
    }

    public class HeaderCellModel : TextCellModel
    {
        public HeaderCellModel() {
            Initialize();
        }
        /// <summary>
        /// The base constructor sets the theme color, Initialize resets it to clear, and the next
        /// line restores the theme color, so the theme's background is what remains.
        /// </summary>
        public HeaderCellModel(ILFLabelTheme theme) : base(theme) {
            Initialize();
            this.BackgroundColor = theme.BackgroundColor;
        }
        public HeaderCellModel(ILFLabelTheme theme, ILFColor backgroundColor) : base(theme) {
            Initialize();
            this.BackgroundColor = backgroundColor;
        }

        private void Initialize() {
            this.BackgroundColor = LFColor.Clear;
        }
    }
}
