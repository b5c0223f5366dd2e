/*
 * Hosts three themed buttons and three web views, one for each social media page. The subclass
 * supplies the controller through GetController. It is called once while the top bar is built,
 * through GetTopBarPageTheme, and again in OnCreate, and both results theme the same screen.
 * OnCreate themes the buttons and starts loading all three URLs at once, whether or not their view
 * is shown. After that the activity serves as the controller's ISocialMediasPlatformController:
 * each Show/Hide pair toggles one web view, and each Update call re-themes one button.
 */
using Android.App;
using Android.Content;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Webkit;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using PriveNo.Droid.Adapters;
using PriveNo.Droid.Views;
using PriveNo.Shared.Controllers;
using PriveNo.Shared.Models;
using PriveNo.Shared.PlatformControllers;
using PriveNo.Shared.Theme.Pages;
using PriveNo.Shared.Theme.Widgets;
using Newtonsoft.Json;

namespace PriveNo.Droid.Activities
{
    public abstract class SocialMediasActivity : TopBarActivity, ISocialMediasPlatformController
    {
        protected abstract ISocialMediasController GetController();

        private LFButton Button1 { get; set; }
        private LFButton Button2 { get; set; }
        private LFButton Button3 { get; set; }
        private WebView WebView1 { get; set; }
        private WebView WebView2 { get; set; }
        private WebView WebView3 { get; set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // base.OnCreate runs first, so TopBarActivity has already themed the top bar and
            // footer before the buttons and web views are looked up here.
            SetupView(GetController());
        }

        private void SetupView(ISocialMediasController controller)
        {
            var theme = controller.GetTheme();

            FindViewById<LinearLayout>(Resource.Id.socialMediasButtonsContainer).SetBackgroundColor(theme.BackgroundColor.Color);

            Button1 = FindViewById<LFButton>(Resource.Id.socialMediasButton1);
            // Only the first button starts with the highlighted theme. The other two keep their
            // normal themes until an Update*Button call replaces them.
            Button1.SetTheme(theme.SocialMedia1HighlightedButton);
            Button2 = FindViewById<LFButton>(Resource.Id.socialMediasButton2);
            Button2.SetTheme(theme.SocialMedia2Button);
            Button3 = FindViewById<LFButton>(Resource.Id.socialMediasButton3);
            Button3.SetTheme(theme.SocialMedia3Button);

            WebView1 = FindViewById<WebView>(Resource.Id.socialMediasWebView1);
            SetupWebView(WebView1);
            // Each web view starts loading as soon as it is set up. Visibility is changed later by
            // the Show/Hide methods, not here.
            WebView1.LoadUrl(controller.GetSocialMedia1Url());

            WebView2 = FindViewById<WebView>(Resource.Id.socialMediasWebView2);
            SetupWebView(WebView2);
            WebView2.LoadUrl(controller.GetSocialMedia2Url());

            WebView3 = FindViewById<WebView>(Resource.Id.socialMediasWebView3);
            SetupWebView(WebView3);
            WebView3.LoadUrl(controller.GetSocialMedia3Url());
        }

        private void SetupWebView(WebView webView)
        {
            // A plain WebViewClient makes links open inside the web view instead of going to an
            // external browser. JavaScript and pinch zoom are on, but the on-screen zoom buttons
            // are hidden.
            webView.SetWebViewClient(new WebViewClient());
            webView.Settings.BuiltInZoomControls = true;
            webView.Settings.DisplayZoomControls = false;
            webView.Settings.JavaScriptEnabled = true;
        }

        protected override int GetLayoutId()
        {
            return Resource.Layout.SocialMediasActivityLayout;
        }

        protected override int GetTopBarId()
        {
            return Resource.Id.socialMediasTopBar;
        }

        protected override ITopBarPageTheme GetTopBarPageTheme()
        {
            return GetController().GetTheme();
        }

        /// <summary>
        /// These implement the platform side of the three-way switch. Each Show/Hide pair acts on
        /// one web view, and each Update call replaces the matching button's theme.
        /// </summary>
        public void ShowSocialMedia1()
        {
            ShowWebView(WebView1);
        }

        public void HideSocialMedia1()
        {
            HideWebView(WebView1);
        }

        public void UpdateSocialMedia1Button(ILFButtonTheme theme)
        {
            Button1.SetTheme(theme);
        }

        public void ShowSocialMedia2()
        {
            ShowWebView(WebView2);
        }

        public void HideSocialMedia2()
        {
            HideWebView(WebView2);
        }

        public void UpdateSocialMedia2Button(ILFButtonTheme theme)
        {
            Button2.SetTheme(theme);
        }

        public void ShowSocialMedia3()
        {
            ShowWebView(WebView3);
        }

        public void HideSocialMedia3()
        {
            HideWebView(WebView3);
        }

        public void UpdateSocialMedia3Button(ILFButtonTheme theme)
        {
            Button3.SetTheme(theme);
        }

        /// <summary>
        /// OnResume restarts the processing that was suspended when the view was hidden, and then
        /// the view is made visible again.
        /// </summary>
        private void ShowWebView(WebView webView)
        {
            webView.OnResume();
            webView.Visibility = Android.Views.ViewStates.Visible;
        }

        /// <summary>
        /// Pausing first suspends the hidden view's pausable work. Gone, unlike Invisible, also
        /// removes the view from layout, so the visible page gets the space.
        /// </summary>
        private void HideWebView(WebView webView)
        {
            webView.OnPause();
            webView.Visibility = Android.Views.ViewStates.Gone;
        }
    }
}
