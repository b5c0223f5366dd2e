/*
 * Base page theme holding a background color that stays white unless a constructor argument or a
 * subclass sets another.
 */
namespace PriveNo.Shared.Theme.Pages
{
    public class PageTheme : IPageTheme
    {
        public ILFColor BackgroundColor { get; protected set; } = LFColor.White;

        public PageTheme()
        {
        }

        public PageTheme(ILFColor backgroundColor)
        {
            this.BackgroundColor = backgroundColor;
        }
    }
}
