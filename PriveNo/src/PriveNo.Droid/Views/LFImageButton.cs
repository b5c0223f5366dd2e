/*
 * Image button styled from an ILFImageButtonTheme. SetTheme applies the image and scale type, then
 * the background (transparent when null), visibility and the click Action, which the constructors
 * wire to Click once. The individual setters are the same steps SetTheme chains and can be called
 * on their own.
 */
using System;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using PriveNo.Shared.Theme;
using PriveNo.Shared.Theme.App;
using PriveNo.Shared.Theme.Widgets;

namespace PriveNo.Droid.Views
{
    public class LFImageButton : ImageButton
    {
        private Action OnTouchAction { get; set; }

        public LFImageButton(Context context)
            : base(context)
        {
            Initialize();
        }

        public LFImageButton(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            Initialize();
        }

        public LFImageButton(Context context, IAttributeSet attrs, int defStyle)
            : base(context, attrs, defStyle)
        {
            Initialize();
        }

        private void Initialize()
        {
            SetBackgroundColor(LFColor.Clear.Color);
            Click += OnClick;
        }

        private void OnClick(object sender, EventArgs e)
        {
            OnTouchAction?.Invoke();
        }

        public virtual void SetTheme(ILFImageButtonTheme theme)
        {
            SetImageViewTheme(theme);
            SetBackgroundColor(theme.BackgroundColor);
            SetHidden(theme.Hidden);
            // The theme's Action replaces any earlier one; a null Action makes clicks do nothing.
            SetAction(theme.Action);
        }

        public void SetImage(ILFImage image)
        {
            // A null image clears the drawable.
            SetImageDrawable(image?.Drawable);
        }

        public void SetImageViewTheme(ILFImageViewTheme theme)
        {
            SetImage(theme.Image);
            SetScaleType(theme.ScaleType);
        }

        public void SetScaleType(LFImageScaleType scaleType)
        {
            // Only two scale types are mapped; any other value leaves the current scale type in
            // place.
            switch (scaleType)
            {
                case LFImageScaleType.AspectFit:
                    // AspectFit shows the whole image inside the bounds, while ScaleToFill crops
                    // it to cover them.
                    base.SetScaleType(ScaleType.FitCenter);
                    break;

                case LFImageScaleType.ScaleToFill:
                    base.SetScaleType(ScaleType.CenterCrop);
                    break;

                default:
                    break;
            }
        }

        public void SetBackgroundColor(ILFColor color)
        {
            SetBackgroundColor((color ?? LFColor.Clear).Color);
        }

        public void SetHidden(bool hidden)
        {
            // Gone removes the button from layout rather than only hiding it.
            Visibility = hidden ? ViewStates.Gone : ViewStates.Visible;
        }

        public void SetAction(Action action)
        {
            OnTouchAction = action;
        }


        public new void Dispose()
        {
            base.Dispose();

            this.Click -= OnClick;
        }

    }
}
