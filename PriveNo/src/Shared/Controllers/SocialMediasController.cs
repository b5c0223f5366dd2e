/*
 * Runs a page with three social media panels, whose entries come from a subclass-supplied array.
 * The URL getters read indexes 0 to 2 and return an empty string when the array is null or too
 * short. Each selection method shows one panel and hides the other two, then resets all three
 * buttons so that only the selected one uses its highlighted theme.
 */
using PriveNo.Shared.Models;
using PriveNo.Shared.Theme.Pages;
using PriveNo.Shared.PlatformControllers;

namespace PriveNo.Shared.Controllers
{
    public abstract class SocialMediasController : BaseController<ISocialMediasPageTheme, ISocialMediasPlatformController>, ISocialMediasController
    {

        protected abstract SocialMedia[] SocialMedias();


        public override string PageId => "SocialMedias";

        public SocialMediasController(ISocialMediasPlatformController platformController) : base(platformController)
        {
            
        }

        public string GetSocialMedia1Url()
        {
            return GetSocialMediaUrl(0);
        }

        public string GetSocialMedia2Url()
        {
            return GetSocialMediaUrl(1);
        }

        public string GetSocialMedia3Url()
        {
            return GetSocialMediaUrl(2);
        }

        private string GetSocialMediaUrl(uint index)
        {
            // SocialMedias() is called up to three times, so it must return the same array each
            // time. For example, with two entries GetSocialMedia3Url asks for index 2, and since 2
            // is not less than Length 2 it returns "".
            if (SocialMedias() == null || SocialMedias().Length <= index)
            {
                return "";
            }
            return SocialMedias()[index].Url;
        }

        protected void SocialMedia1Selected()
        {
            PlatformController.ShowSocialMedia1();
            PlatformController.HideSocialMedia2();
            PlatformController.HideSocialMedia3();
            // GetTheme is called once per button update, so each line builds its own theme object.
            PlatformController.UpdateSocialMedia1Button(GetTheme().SocialMedia1HighlightedButton);
            PlatformController.UpdateSocialMedia2Button(GetTheme().SocialMedia2Button);
            PlatformController.UpdateSocialMedia3Button(GetTheme().SocialMedia3Button);
        }

        protected void SocialMedia2Selected()
        {
            PlatformController.HideSocialMedia1();
            PlatformController.ShowSocialMedia2();
            PlatformController.HideSocialMedia3();
            PlatformController.UpdateSocialMedia1Button(GetTheme().SocialMedia1Button);
            PlatformController.UpdateSocialMedia2Button(GetTheme().SocialMedia2HighlightedButton);
            PlatformController.UpdateSocialMedia3Button(GetTheme().SocialMedia3Button);
        }

        protected void SocialMedia3Selected()
        {
            PlatformController.HideSocialMedia1();
            PlatformController.HideSocialMedia2();
            PlatformController.ShowSocialMedia3();
            PlatformController.UpdateSocialMedia1Button(GetTheme().SocialMedia1Button);
            PlatformController.UpdateSocialMedia2Button(GetTheme().SocialMedia2Button);
            PlatformController.UpdateSocialMedia3Button(GetTheme().SocialMedia3HighlightedButton);
        }
    }
}
