// Stand-in for Android.Webkit: a WebView records what it is asked to load (a URL, or data, decoded) and tells
// its WebViewClient that the page started and finished. Nothing is fetched or rendered.
using System.Text;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;

namespace Android.Webkit
{
    public class WebSettings : Java.Lang.Object
    {
        public bool BuiltInZoomControls { get; set; }
        public bool DisplayZoomControls { get; set; }
        public bool JavaScriptEnabled { get; set; }
    }

    public interface IWebResourceRequest { }
    public class WebResourceError : Java.Lang.Object { }
    public class WebResourceResponse : Java.Lang.Object { }

    public interface IValueCallback
    {
        void OnReceiveValue(Java.Lang.Object value);
    }

    public class WebViewClient : Java.Lang.Object
    {
        public virtual void OnPageStarted(WebView view, string url, Bitmap favicon) { }
        public virtual void OnPageFinished(WebView view, string url) { }
        public virtual void OnReceivedError(WebView view, IWebResourceRequest request, WebResourceError error) { }
        public virtual void OnReceivedHttpError(WebView view, IWebResourceRequest request, WebResourceResponse errorResponse) { }
    }

    public class WebView : View
    {
        public WebSettings Settings { get; } = new WebSettings();
        public string Url { get; private set; }
        public string Data { get; private set; }
        private WebViewClient Client = new WebViewClient();

        public WebView(Context context) : base(context) { }
        public WebView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public WebView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }

        public void SetWebViewClient(WebViewClient client) => Client = client;

        public void LoadUrl(string url)
        {
            Url = url;
            Data = null;
            Loaded(url);
        }

        public void LoadData(string data, string mimeType, string encoding)
        {
            Url = "data:" + mimeType;
            Data = encoding == "base64" ? Encoding.UTF8.GetString(Base64.Decode(data)) : data;
            Loaded(Url);
        }

        /// <summary>
        /// OnReceivedError and OnReceivedHttpError are never called here.
        /// </summary>
        private void Loaded(string url) => Android.App.Host.Post(() =>
        {
            Client.OnPageStarted(this, url, null);
            Client.OnPageFinished(this, url);
        });

        /// <summary>
        /// The script never runs and the callback always gets null; Android's WebView passes the
        /// result as a JSON string.
        /// </summary>
        public void EvaluateJavascript(string script, IValueCallback callback) => callback?.OnReceiveValue(null);
        public void OnResume() { }
        public void OnPause() { }
    }
}
