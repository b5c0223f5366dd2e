/*
 * Top-bar page theme with normal and highlighted button themes for three social media entries; the
 * setters are protected, so subclasses assign them, and any left unset stays null.
 */
using PriveNo.Shared.Theme.Widgets;

namespace PriveNo.Shared.Theme.Pages
{
    public class SocialMediasPageTheme : TopBarPageTheme, ISocialMediasPageTheme
    {
        public ILFButtonTheme SocialMedia1Button { get; protected set; }
        public ILFButtonTheme SocialMedia1HighlightedButton { get; protected set; }
        public ILFButtonTheme SocialMedia2Button { get; protected set; }
        public ILFButtonTheme SocialMedia2HighlightedButton { get; protected set; }
        public ILFButtonTheme SocialMedia3Button { get; protected set; }
        public ILFButtonTheme SocialMedia3HighlightedButton { get; protected set; }
    }
}
