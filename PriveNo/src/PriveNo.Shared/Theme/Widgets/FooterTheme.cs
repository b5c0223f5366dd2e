/*
 * Footer widget theme with a label and a logo, which neither constructor sets. HiddenInstance
 * builds a new hidden footer on every read, so callers never share or alter one instance.
 */
namespace PriveNo.Shared.Theme.Widgets
{
    public class FooterTheme : WidgetTheme, IFooterTheme
    {
        //...................................................child properties
        public ILFLabelTheme Label { get; protected set; }
        public ILFImageViewTheme Logo { get; protected set; }

        public static FooterTheme HiddenInstance
        {
            get
            {
                var footerTheme = new FooterTheme();
                footerTheme.SetHidden(true);
                return footerTheme;
            }
        }

        public FooterTheme() : base() { }

        public FooterTheme(ILFColor backgroundColor) : base(backgroundColor) { }
    }
}
