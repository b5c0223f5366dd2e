/*
 * Text view styled from an ILFLabelTheme. SetTheme applies only the parts the theme provides and
 * leaves the rest as they were. It scales font sizes down, maps alignment to gravity or
 * justification, and toggles underline and visibility. The public setters are the same steps and
 * can be used on their own.
 */
using PriveNo.Shared.Theme;
using System.Drawing;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Widget;
using PriveNo.Shared.Theme.App;
using PriveNo.Shared.Theme.Widgets;

namespace PriveNo.Droid.Views
{
    public class LFTextView : TextView
    {
        public LFTextView(Context context)
            : base(context)
        {
            Initialize();
        }

        public LFTextView(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            Initialize();
        }

        public LFTextView(Context context, IAttributeSet attrs, int defStyle)
            : base(context, attrs, defStyle)
        {
            Initialize();
        }


        private void Initialize()
        {
        }

        public void SetTheme(ILFLabelTheme theme, bool decreaseFontSize = false)
        {
            // A null theme changes nothing.
            if (theme != null)
            {
                if (theme.Text != null)
                {
                    Text = theme.Text.Value;
                }
                
                if (theme.TextColor != null)
                {
                    SetTextColor(theme.TextColor.Color);
                }
                
                if (theme.Font != null)
                {
                    Typeface = theme.Font.Typeface;
                    var textSize = theme.Font.Size;
                    textSize *= 0.8f; // To match iOS and be proportional, measured with pixel ratio
                    if (decreaseFontSize) // Some components should decrease the fontsize, separate them from the setTheme
                    {
                        textSize *= 0.75f;
                    }
                    // With both factors, a theme size of 20 becomes 20 x 0.8 x 0.75 = 12 sp;
                    // without the flag it becomes 16 sp.
                    SetTextSize(ComplexUnitType.Sp, textSize);
                }
                if (theme.BackgroundColor != null)
                {
                    SetBackgroundColor(theme.BackgroundColor.Color);
                }

                // Left is not applied here, so a label that was Center or Right keeps that gravity
                // under a Left theme. Calling SetTextAlignment directly resets it.
                if (theme.TextAlignment != eTextAlignment.Left)
                {
                    SetTextAlignment(theme.TextAlignment);
                }
                // Underline is set or cleared on every call, so it does not carry over from an
                // earlier theme.
                if (theme.Underline)
                {
                    PaintFlags |= PaintFlags.UnderlineText;
                }
                else
                {
                    PaintFlags &= ~PaintFlags.UnderlineText;
                }

                // Gone hides the label and removes it from layout.
                SetHidden(theme.Hidden);

            }

        }

        public void SetText(ILFString text)
        {
            SetText(text.Value);
        }

        public void SetText(string text)
        {
            Text = text;
        }

        public void SetTextAlignment(eTextAlignment textAlignment)
        {
            switch (textAlignment)
            {
                case eTextAlignment.Center:
                    Gravity = GravityFlags.Center;
                    break;

                case eTextAlignment.Justified:
                    // Inter-word justification exists only from Android O (API 26), so on older
                    // versions Justified changes nothing. On any version it leaves gravity as it
                    // was.
                    if (Build.VERSION.SdkInt >= BuildVersionCodes.O)
                    {
                        JustificationMode = JustificationMode.InterWord;
                    }
                    break;

                case eTextAlignment.Right:
                    // Right alignment is paired with vertical centering; Center centers on both
                    // axes.
                    Gravity = GravityFlags.Right | GravityFlags.CenterVertical;
                    break;

                default: // Case eTextAlignment.Left
                    // Any value not matched above, including Left, aligns left and centers
                    // vertically.
                    Gravity = GravityFlags.Left | GravityFlags.CenterVertical;
                    break;
            }
        }

        public void SetBackgroundColor(ILFColor color)
        {
            SetBackgroundColor(color.Color);
        }

        public void SetHidden(bool hidden = true)
        {
            Visibility = hidden ? ViewStates.Gone : ViewStates.Visible;
        }

    }
}
