/*
 * Contract behind SocialMediasActivity. The controller supplies the three page URLs and the page
 * theme. The platform side declares a show, a hide and a button-theme update for each of the three
 * pages, one set per page.
 */
using PriveNo.Shared.PlatformControllers;
using PriveNo.Shared.Theme.Pages;
using PriveNo.Shared.Theme.Widgets;

namespace PriveNo.Shared.Controllers
{
    public interface ISocialMediasController : IBaseController<ISocialMediasPageTheme, ISocialMediasPlatformController>
    {
        string GetSocialMedia1Url();
        string GetSocialMedia2Url();
        string GetSocialMedia3Url();
    }

    public interface ISocialMediasPlatformController : IBasePlatformController
    {
        void ShowSocialMedia1();
        void HideSocialMedia1();
        void UpdateSocialMedia1Button(ILFButtonTheme theme);
        void ShowSocialMedia2();
        void HideSocialMedia2();
        void UpdateSocialMedia2Button(ILFButtonTheme theme);
        void ShowSocialMedia3();
        void HideSocialMedia3();
        void UpdateSocialMedia3Button(ILFButtonTheme theme);
    }
}
