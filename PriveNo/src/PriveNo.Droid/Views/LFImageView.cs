/*
 * Image view that shows local or remote theme images, can force a square shape and can draw an
 * image with rounded corners. Remote loads check a cache through ImageFetcher first and otherwise
 * fetch on a background thread. Each remote result is compared with RemoteUrl, the last URL
 * requested, so a request that finishes late is not drawn over a newer one. Drawable updates go
 * back to the UI thread, through the Activity for SetImage and through the application context for
 * rounded images.
 */
using System;
using PriveNo.Shared.Theme;
using System.Threading;
using System.Threading.Tasks;
using PriveNo.Shared.Services.Caching;
using PriveNo.Shared.Services.Fetchers;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;
using Android.Widget;
using Android.Graphics;
using Android.OS;
using Android.App;
using Android.Views;
using PriveNo.Shared.Theme.Widgets;

namespace PriveNo.Droid.Views
{
    public class LFImageView : ImageView
    {

        /// <summary>
        /// The last image passed to SetImage. It is recorded even when the view is not hosted by an
        /// Activity and nothing is drawn.
        /// </summary>
        public ILFImage Image { get; private set; }
        bool ShouldBeSquare { get; set; }
        /// <summary>
        /// Most recent URL requested; background loads compare against it before displaying their
        /// result.
        /// </summary>
        string RemoteUrl { get; set; }

        public LFImageView(Context context)
            : base(context)
        {
        }

        public LFImageView(Context context, IAttributeSet attrs)
            : base(context, attrs)
        { }

        public LFImageView(Context context, IAttributeSet attrs, int defStyle)
            : base(context, attrs, defStyle)
        {
        }

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            base.OnMeasure(widthMeasureSpec, heightMeasureSpec);

            if (ShouldBeSquare)
            {
                // Height is forced to the measured width: a 300x120 measurement becomes 300x300.
                SetMeasuredDimension(MeasuredWidth, MeasuredWidth);
            }
        }

        public void MakeSquare()
        {
            ShouldBeSquare = true;
            // RequestLayout re-runs OnMeasure so the flag takes effect, and Invalidate redraws.
            RequestLayout();
            Invalidate();
        }

        public void SetTheme(ILFImageViewTheme theme)
        {
            SetBackgroundColor(theme?.BackgroundColor);

            this.SetScaleType(theme?.ScaleType ?? default);

            // A hidden theme makes the view Invisible, so it keeps its space in layout; SetHidden
            // uses Gone instead.
            this.Visibility = theme?.Hidden == true ? ViewStates.Invisible : ViewStates.Visible;

            // Remote themes go through the fetch path with their placeholder. Other themes, or a
            // null theme, set the image directly, where null clears it.
            if (theme is ILFRemoteImageViewTheme remoteImageTheme)
            {
                SetRemoteImage(remoteImageTheme, useSmallBitmap: false);
            }
            else
            {
                SetImage(theme?.Image, useSmallBitmap: false);
            }
        }

        public void SetBackgroundColor(ILFColor color)
        {
            SetBackgroundColor((color ?? LFColor.Clear).Color);
        }

        public void SetScaleType(LFImageScaleType scaleType)
        {
            switch (scaleType)
            {
                case LFImageScaleType.AspectFit:
                    base.SetScaleType(ScaleType.FitCenter);
                    // AdjustViewBounds lets the view resize to the image's aspect ratio; the other
                    // scale types do not reset it.
                    SetAdjustViewBounds(true);
                    break;

                case LFImageScaleType.ScaleToFill:
                    base.SetScaleType(ScaleType.CenterCrop);
                    break;

                default:
                    break;
            }
        }
        public void SetHidden(bool hidden = true)
        {
            Visibility = hidden ? ViewStates.Gone : ViewStates.Visible;
        }

        public void SetImage(ILFImage image, bool useSmallBitmap = false)
        {
            Image = image;

            // Drawing needs an Activity context to reach the UI thread; with any other context
            // only Image is updated.
            if (Context is Activity activity)
            {
                activity.RunOnUiThread(() =>
                {
                    if (useSmallBitmap && image is LFImageData lfImage)
                    {
                        SetImageDrawable(lfImage?.SmallDrawable);
                    }
                    else
                    {
                        SetImageDrawable(image?.Drawable);
                    }
                });
            }
        }

        public void SetImageWithRoundCorners(ILFImage image)
        {
            Application.SynchronizationContext.Post(_ =>
            {
                var bitmap = image.Bitmap(1);

                // draw the background and insert into the iv
                Bitmap back = Bitmap.CreateBitmap(bitmap.Width, bitmap.Height, bitmap.GetConfig());
                Canvas canvas = new Canvas(back);
                Paint paint = new Paint();
                paint.AntiAlias = true;
                // The shader paints the source bitmap inside the rounded rectangle drawn below,
                // whose corners use a 100-pixel radius.
                paint.SetShader(new BitmapShader(bitmap, Shader.TileMode.Clamp, Shader.TileMode.Clamp));
                canvas.DrawRoundRect(new RectF(0, 0, bitmap.Width, bitmap.Height), 100, 100, paint);

                SetImageBitmap(back);


            }, null);
        }

        public void SetRemoteImageWithRoundCorners(string url, ILFImage placeholder = null)
        {
            RemoteUrl = url;
            // A new fetcher and cache builder are created on each call.
            ImageFetcher imageFetcher = new ImageFetcher(new CacheServiceBuilder());

            // The placeholder is posted first, so it shows until a cached or fetched image
            // replaces it.
            if (placeholder != null)
            {
                SetImageWithRoundCorners(placeholder);
            }

            // The cache is read synchronously on the calling thread; a usable cached image is
            // shown with no network fetch.
            var cachedImage = imageFetcher.FetchCache(url);
            if (cachedImage != null && !cachedImage.IsEmpty())
            {
                SetImageWithRoundCorners(cachedImage);
            }
            else
            {
                Task.Run(async () =>
                {
                    // The flag passed is true here, since this branch runs only when the cache
                    // returned null or an empty image.
                    var image = await imageFetcher.Fetch(url, (cachedImage == null || cachedImage.IsEmpty()));
                    // The result is dropped if it is empty or if another URL was requested
                    // meanwhile.
                    if (!image.IsEmpty() && RemoteUrl == url)
                    {
                        SetImageWithRoundCorners(image);
                    }
                });
            }
        }


        public void SetRemoteImage(ILFRemoteImageViewTheme remoteImage, bool useSmallBitmap = false)
        {
            SetRemoteImage(remoteImage.Url, placeholder: remoteImage.Placeholder, useSmallBitmap: useSmallBitmap);
            // Applied after the load starts; the image itself arrives later on the UI thread.
            SetScaleType(remoteImage.ScaleType);
        }



        void SetRemoteImage(string url, ILFImage placeholder = null, bool useSmallBitmap = false)
        {
            RemoteUrl = url;
            // The placeholder is set at once with its full drawable, whatever useSmallBitmap says.
            // A null placeholder clears the view while loading.
            SetImage(placeholder);

            // A null or empty URL leaves only the placeholder.
            if (!string.IsNullOrEmpty(url))
            {
                ImageFetcher imageFetcher = new ImageFetcher(new CacheServiceBuilder());

                // A dedicated thread does the cache read and, if needed, the fetch, keeping both
                // off the caller's thread.
                Thread thread = new Thread(async () =>
                {
                    var cachedImage = imageFetcher.FetchCache(url);
                    if (cachedImage != null && !cachedImage.IsEmpty())
                    {
                        // Skipped when a newer URL has been requested since this thread started.
                        if (RemoteUrl == url)
                            SetImage(cachedImage, useSmallBitmap);
                    }
                    else
                    {
                        var image = await imageFetcher.Fetch(url, true);

                        if (!image.IsEmpty() && RemoteUrl == url)
                        {
                            SetImage(image, useSmallBitmap);
                        }
                    }
                });
                thread.Start();
            }
        }
    }
}
