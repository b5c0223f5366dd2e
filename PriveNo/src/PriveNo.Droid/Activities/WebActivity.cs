/*
 * Full-screen page that shows either a URL or an HTML string passed in the starting intent, with a
 * themed top bar and a loading indicator. Callers use StartActivityWithUrl or
 * StartActivityWithHtml. These store the theme in a static property and put the content in intent
 * extras, and OnCreate then configures the web view and loads the content. Pausing or going back
 * replaces the page with about:blank, and OnResume reloads from the extras when it finds that
 * blank page. After each page finishes loading, optional custom CSS from the intent is injected as
 * a style element.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using PriveNo.Shared.PlatformControllers;
using PriveNo.Shared.Theme.App;
using PriveNo.Shared.Theme.Pages;
using PriveNo.Shared.Theme.Widgets;
using Newtonsoft.Json;
using System;
using System.Text;

namespace PriveNo.Droid.Activities
{
    /// <summary>
    /// Locked to portrait and without hardware acceleration. SetupView also puts the web view on a
    /// software layer.
    /// </summary>
    [Activity(Label = "WebActivity", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait, HardwareAccelerated = false)]
    public class WebActivity : TopBarActivity
    {
        /// <summary>
        /// Intent extra keys. When both a URL and HTML are present, the URL takes precedence.
        /// </summary>
        private const string URL_EXTRA_KEY = "URL_EXTRA_KEY";
        private const string HTML_EXTRA_KEY = "HTML_EXTRA_KEY";
        private const string CUSTOMCSS_EXTRA_KEY = "CUSTOMCSS_EXTRA_KEY";

        private WebView WebView { get; set; }
        /// <summary>
        /// Static, so the start methods can set it before the activity exists, and every instance
        /// shares it. The theme from the most recent start call wins, and null falls back to the
        /// app-wide default theme.
        /// </summary>
        private static ITopBarPageTheme TopBarTheme { get; set; }

        /// <summary>
        /// Maps page events to the loading indicator. A page start shows it, and a finish or any
        /// error hides it. A finish also runs the CSS hook.
        /// </summary>
        private class WebViewClientDelegate : WebViewClient
        {
            private readonly Action Start;
            private readonly Action Stop;
            private readonly Action OnPageFinishedAction;

            public WebViewClientDelegate(Action start, Action stop, Action onPageFinished)
            {
                Start = start;
                Stop = stop;
                OnPageFinishedAction = onPageFinished;
            }

            public override void OnPageFinished(WebView view, string url)
            {
                base.OnPageFinished(view, url);

                // The indicator is stopped before the finish hook runs.
                Stop?.Invoke();

                OnPageFinishedAction?.Invoke();
            }

            public override void OnPageStarted(WebView view, string url, Android.Graphics.Bitmap favicon)
            {
                base.OnPageStarted(view, url, favicon);

                Start?.Invoke();
            }

            public override void OnReceivedError(WebView view, IWebResourceRequest request, WebResourceError error)
            {
                base.OnReceivedError(view, request, error);

                Stop?.Invoke();
            }

            public override void OnReceivedHttpError(WebView view, IWebResourceRequest request, WebResourceResponse errorResponse)
            {
                base.OnReceivedHttpError(view, request, errorResponse);

                Stop?.Invoke();
            }
        }

        public static void StartActivityWithUrl(Activity parentActivity, string url, ITopBarPageTheme theme, string customCSS = null)
        {
            // Stored before the activity starts, because the new activity reads it during its
            // OnCreate.
            TopBarTheme = theme;

            var intent = new Intent(parentActivity, typeof(WebActivity));
            intent.PutExtra(URL_EXTRA_KEY, url);
            // An empty stylesheet is never added. GetCustomCss then returns null and
            // OnPageFinished does nothing.
            if (!string.IsNullOrEmpty(customCSS))
            {
                intent.PutExtra(CUSTOMCSS_EXTRA_KEY, customCSS);
            }

            parentActivity.StartActivity(intent);
        }

        public static void StartActivityWithHtml(Activity parentActivity, string html, ITopBarPageTheme theme)
        {
            TopBarTheme = theme;

            var intent = new Intent(parentActivity, typeof(WebActivity));
            intent.PutExtra(HTML_EXTRA_KEY, html);

            parentActivity.StartActivity(intent);
        }

        protected override ITopBarPageTheme GetTopBarPageTheme()
        {
            return TopBarTheme ?? LFTheme.Instance.GetTopBarPageTheme();
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetupView();
        }

        /// <summary>
        /// Blanking the page first unloads it, together with any media it was playing, before the
        /// activity goes back.
        /// </summary>
        public override void NavigateBack()
        {
            StopPlayback();

            base.NavigateBack();
        }

        /// <summary>
        /// The page is replaced by about:blank on every pause, and OnResume then reloads it from
        /// the intent.
        /// </summary>
        protected override void OnPause()
        {
            StopPlayback();

            base.OnPause();
        }

        protected override void OnResume()
        {
            base.OnResume();

            // Only a page blanked by StopPlayback is reloaded. A resume that finds any other page
            // leaves it as it is.
            if (WebView.Url == "about:blank")
            {
                LoadContent();
            }
        }

        /// <summary>
        /// Receives the result of the injected script and writes it to the console.
        /// </summary>
        private class AnyCallback : Java.Lang.Object, IValueCallback
        {
            public void OnReceiveValue(Java.Lang.Object value)
            {
                Console.WriteLine(value);
            }
        }

        private void StopPlayback()
        {
            WebView.LoadUrl("about:blank");
        }

        protected override int GetLayoutId()
        {
            return Resource.Layout.WebActivityLayout;
        }

        protected override int GetTopBarId()
        {
            return Resource.Id.webActivityTopBar;
        }

        protected override int GetFooterId()
        {
            return Resource.Id.webActivityFooterView;
        }

        protected void SetupView()
        {
            WebView = FindViewById<WebView>(Resource.Id.webActivityWebView);
            WebView.SetWebViewClient(new WebViewClientDelegate(StartLoadingIndicator, StopLoadingIndicator, OnPageFinished));
            WebView.SetLayerType(Android.Views.LayerType.Software, null);
            WebView.Settings.BuiltInZoomControls = true;
            WebView.Settings.DisplayZoomControls = false;
            WebView.Settings.JavaScriptEnabled = true;

            // Starts the indicator right after the load is requested. OnPageStarted starts it
            // again, and the first finish or error stops it.
            LoadContent();

            StartLoadingIndicator();
        }

        private void LoadContent()
        {
            // A URL is loaded in preference to HTML. If neither extra is set, nothing is loaded.
            if (HasUrl())
            {
                LoadUrl();
                return;
            }
            if (HasHtml())
            {
                LoadHtml();
            }
        }

        private void LoadUrl()
        {
            var url = GetUrl();

            // WebView does not display PDF files by itself, so a PDF address is appended unchanged
            // to the Google Docs embedded viewer URL.
            if (IsPdf(url))
            {
                url = "http://docs.google.com/gview?embedded=true&url=" + url;
            }

            WebView.LoadUrl(url);
        }

        private void LoadHtml()
        {
            // The HTML is passed as Base64 of its UTF-8 bytes, so characters such as '#' and '%'
            // in the markup are not read as URL syntax by LoadData.
            var base64 = Base64.EncodeToString(Encoding.UTF8.GetBytes(GetHtml()), Base64Flags.NoPadding);
            WebView.LoadData(base64, "text/html; charset=utf-8", "base64");
        }

        private bool HasUrl()
        {
            return (!string.IsNullOrEmpty(GetUrl()));
        }

        private bool HasHtml()
        {
            return (!string.IsNullOrEmpty(GetHtml()));
        }

        private string GetUrl()
        {
            return Intent.GetStringExtra(URL_EXTRA_KEY);
        }

        private string GetHtml()
        {
            return Intent.GetStringExtra(HTML_EXTRA_KEY);
        }

        private string GetCustomCss()
        {
            return Intent.GetStringExtra(CUSTOMCSS_EXTRA_KEY);
        }

        /// <summary>
        /// Compares the text after the last '.' with "pdf", ignoring case. For example, doc.PDF
        /// gives true, while doc.pdf?x=1 leaves "pdf?x=1" and gives false. A URL with no dot is
        /// compared whole, because LastIndexOf returns -1.
        /// </summary>
        private bool IsPdf(string url)
        {
            return (url.Substring(url.LastIndexOf('.') + 1).ToLower().Equals("pdf"));
        }

        private void OnPageFinished()
        {
            var css = GetCustomCss();
            if (!string.IsNullOrEmpty(css))
            {
                // JsonConvert.SerializeObject turns the CSS into a quoted and escaped JavaScript
                // string literal, so quotes or newlines in it cannot break the script. The new
                // style element is appended to the document head.
                var js = "var style = document.createElement('style'); style.innerHTML = " + JsonConvert.SerializeObject(css) + "; document.head.appendChild(style);";
                WebView.EvaluateJavascript(js, new AnyCallback());
            }
        }
    }
}
