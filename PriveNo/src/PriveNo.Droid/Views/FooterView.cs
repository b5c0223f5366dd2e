/*
 * Footer bar that inflates FooterViewLayout into itself, keeps its label and logo, and applies an
 * IFooterTheme to its background, visibility, label and logo.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using PriveNo.Shared.Theme.Widgets;

namespace PriveNo.Droid.Views
{
	public class FooterView : LinearLayout
	{
		private LFTextView Label { get; set; }
		private LFImageView Logo { get; set; }

		public FooterView(Context context, IAttributeSet attrs) : base(context, attrs)
		{
			LayoutInflater.FromContext(Context).Inflate(Resource.Layout.FooterViewLayout, this);
			Label = FindViewById<LFTextView>(Resource.Id.footerLabel);
			Logo = FindViewById<LFImageView>(Resource.Id.footerLogo);
		}

		public void SetTheme(IFooterTheme theme)
		{
			SetBackgroundColor(theme.BackgroundColor.Color);
			Visibility = theme.Hidden ? ViewStates.Gone : ViewStates.Visible;
			Label.SetTheme(theme.Label);
			// A footer theme without a logo hides the logo view instead of theming it.
			if (theme.Logo != null)
				Logo.SetTheme(theme.Logo);
			else Logo.SetHidden(true);
		}
	}
}
