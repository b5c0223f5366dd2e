/*
 * A WebView that plays a YouTube video by loading a small HTML page holding a full-size embed
 * iframe for the stored video id. Initialize turns on JavaScript, which the embedded player runs
 * on, and hides the zoom buttons while leaving built-in zoom on. Each LoadVideo call stores a new
 * id and reloads the page.
 */
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Webkit;
using PriveNo.Shared.Models;

namespace PriveNo.Droid.Views
{
	public class YoutubePlayer : WebView
	{
		private string VideoId { get; set; } = "";

		public YoutubePlayer(Context context) : base(context)
		{
			Initialize();
		}

		public YoutubePlayer(Context context, IAttributeSet attrs) : base(context, attrs)
		{
			Initialize();
		}

		public YoutubePlayer(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
		{
			Initialize();
		}

		private void Initialize()
		{
            SetLayerType(LayerType.Software, null);
            Settings.BuiltInZoomControls = true;
            Settings.DisplayZoomControls = false;
            Settings.JavaScriptEnabled = true;
        }

		public void LoadVideo(YoutubeMedia media)
		{
			// The id comes from the media object; the string overload takes it as given.
			VideoId = media.GetVideoId();
			LoadPreview();
		}

		public void LoadVideo(string videoId)
		{
			VideoId = videoId;
			LoadPreview();
		}


		private void LoadPreview()
		{
			// The id is joined directly into the embed path; for example, id abc gives src ending
			// in /embed/abc. Zero body margin and 100% width and height make the iframe fill the
			// view.
			string source = "<html><head><style type=" + "\"text/css\"" + ">body " + "{background-color: transparent;color: black;}" + "</style></head><body style=\"margin:0\"><iframe width=\"100%\" height=\"100%\" src=\"https://www.youtube.com/embed/" + VideoId + "\" frameborder=\"0\" allow=\"accelerometer; clipboard-write; encrypted-media;\" allowfullscreen></iframe></body></html>";
			// Loaded as text/html in UTF-8 with no base URL.
			LoadData(
				source,
				"text/html", 
				"UTF-8"
				);
		}
	}
}
