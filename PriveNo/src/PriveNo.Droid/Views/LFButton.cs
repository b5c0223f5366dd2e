/*
 * Themed Android button that takes its look and its click behaviour from an ILFButtonTheme. Every
 * constructor makes the background transparent and routes Click to a stored Action, so SetTheme or
 * SetAction can change the handler later without touching event subscriptions. SetTheme applies
 * only the theme parts that are non-null. When a background color is given, it then swaps the
 * plain color for a rounded PaintDrawable whose size comes from a fresh measure.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using PriveNo.Shared.Theme;
using PriveNo.Shared.Theme.App;
using PriveNo.Shared.Theme.Widgets;
using static PriveNo.Shared.Theme.Widgets.ILFButtonTheme;
using Math = System.Math;

namespace PriveNo.Droid.Views
{
    public class LFButton : Button
    {
        /// <summary>
        /// Invoked on each click; null means clicks do nothing. SetTheme and SetAction replace it.
        /// </summary>
        private Action OnTouchAction { get; set; }

        public LFButton(Context context)
    : base(context)
        {
            Initialize();
        }

        public LFButton(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            Initialize();
        }

        public LFButton(Context context, IAttributeSet attrs, int defStyle)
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

        public virtual void SetTheme(ILFButtonTheme theme)
        {
            // Assigned unconditionally, so a theme with no Action clears any earlier handler.
            OnTouchAction = theme.Action;
            // Text, color and font stay unchanged when the theme omits them, so values from an
            // earlier theme persist.
            if (theme.Text != null)
            {
                this.Text = theme.Text.Value;
            }
            if (theme.TextColor != null)
            {
                this.SetTextColor(theme.TextColor.Color);
            }
            if (theme.Font != null)
            {
                this.Typeface = theme.Font.Typeface;
                var textSize = theme.Font.Size;
                textSize *= 0.8f; // To match iOS and be proportional, measured with pixel ratio
                // Sizes are in scaled pixels; for example, a theme size of 20 becomes 16 sp.
                this.SetTextSize(ComplexUnitType.Sp, textSize);
            }
            if (theme.BackgroundColor != null)
            {
                SetBackgroundColor(theme.BackgroundColor.Color);
                // Runs after the plain color is set and replaces it with a PaintDrawable of the
                // same color, so the rounded shape is what shows.
                SetCornerRadius(theme.BackgroundColor, theme.CornerRadius);
            }

            if (theme.Centered)
            {
                Gravity = GravityFlags.Center;
                TextAlignment = TextAlignment.Gravity;
            }
            // Underline is set or cleared on every call, so a later theme without underline
            // removes it.
            if (theme.Underline)
            {
                PaintFlags |= PaintFlags.UnderlineText;
            }
            else
            {
                PaintFlags &= ~PaintFlags.UnderlineText;
            }

            SetHidden(theme.Hidden);
        }


        void SetCornerRadius(ILFColor backgroundColor, eCornerRadius radius)
        {
            // Measure(0, 0) passes unspecified specs, so MeasuredHeight reflects the button's
            // natural wrap-content height before layout; the Round case depends on it.
            Measure(0, 0);
            float cornerRadius;
            switch (radius)
            {
                case eCornerRadius.Small:
                    cornerRadius = 10;
                    break;
                case eCornerRadius.Medium:
                    cornerRadius = 25;
                    break;
                case eCornerRadius.Large:
                    cornerRadius = 50;
                    break;
                case eCornerRadius.Round:
                    // Integer division: a measured height of 101 gives a radius of 50, producing a
                    // pill shape.
                    cornerRadius = MeasuredHeight / 2;
                    break;
                default:
                    cornerRadius = 0;
                    break;
            }
            // PaintDrawable corner radii are raw pixels and are not scaled by screen density.
            var paintDrawable = new PaintDrawable(backgroundColor.Color);
            paintDrawable.SetCornerRadius(cornerRadius);
            Background = paintDrawable;
        }


        public void SetTitle(ILFString title)
        {
            this.Text = title.Value;
        }

        public void SetAction(Action action)
        {
            OnTouchAction = action;
        }

        public void SetBackgroundColor(ILFColor color)
        {
            this.SetBackgroundColor(color.Color);
        }

        public void SetHidden(bool hidden)
        {
            Visibility = hidden ? ViewStates.Gone : ViewStates.Visible;
        }

        public new void Dispose()
        {
            base.Dispose();

            this.Click -= OnClick;
        }
    }
}
