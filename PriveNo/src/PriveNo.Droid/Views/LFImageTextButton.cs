/*
 * Clickable row or column of an image and a label, inflated from LFImageTextButtonLayout. SetTheme
 * sets the action, orientation, padding, corners and both child views from one
 * ILFImageTextButtonTheme.
 */
using System;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using PriveNo.Shared.Theme.Widgets;

namespace PriveNo.Droid.Views
{
    public class LFImageTextButton : LinearLayout
    {
        private Action OnTouchAction { get; set; }
        private LFImageView ImageView { get; set; }
        private LFTextView Label { get; set; }

        public LFImageTextButton(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            LayoutInflater.FromContext(Context).Inflate(Resource.Layout.LFImageTextButtonLayout, this);
            ImageView = FindViewById<LFImageView>(Resource.Id.imageTextButtonImage);
            Label = FindViewById<LFTextView>(Resource.Id.imageTextButtonLabel);
            // A click runs whatever action the latest SetTheme stored, so before any SetTheme, or
            // with a null action, a click does nothing.
            Click += (sender, e) => OnTouchAction?.Invoke();
        }

        public void SetTheme(ILFImageTextButtonTheme theme)
        {
            OnTouchAction = theme.Action;
            // Left places the image beside the label, and Down, the only other value, stacks them.
            Orientation = theme.ButtonType == LFTextImageButtonType.Left ? Orientation.Horizontal : Orientation.Vertical;
            // ImagePadding pads all four sides alike.
            SetPadding(theme.ImagePadding, theme.ImagePadding, theme.ImagePadding, theme.ImagePadding);
            this.SetCornerRadius(theme.BackgroundColor, theme.CornerRadius);
            ImageView.SetTheme(theme);
            Label.SetTheme(theme.LabelTheme);
            SetHidden(theme.Hidden);
        }

        public void SetHidden(bool hidden)
        {
            Visibility = hidden ? ViewStates.Gone : ViewStates.Visible;
        }
    }
}
