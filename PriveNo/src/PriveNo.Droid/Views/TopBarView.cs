/*
 * Builds a top bar from TopBarLayout: a back button, a central title or image, a right button and
 * a loading spinner, over a colored container. Initialize inflates the layout into this view and
 * keeps the children. SetTheme applies an ITopBarTheme and shows either the central image or the
 * title. Each loading call shows the spinner or the right button and hides the other.
 */
using System;

using Android.Content;
using Android.Content.Res;
using Android.Util;
using Android.Views;
using Android.Widget;

using PriveNo.Shared.Theme;
using PriveNo.Shared.Theme.Widgets;

namespace PriveNo.Droid.Views
{
	public class TopBarView : RelativeLayout
	{
		private ViewGroup Container { get; set; }
		/// <summary>
		/// Public, so the host can attach its own click handling.
		/// </summary>
		public LFImageButton BackButton { get; set; }
		private LFTextView Title { get; set; }
		private LFImageView Image { get; set; }
		private LFImageButton RightButton { get; set; }
		private ProgressBar ActivityIndicator { get; set; }

		public TopBarView(Context context) : base(context)
		{
			Initialize();
		}
		
		public TopBarView(Context context, IAttributeSet attrs) : base(context, attrs)
		{
			Initialize();
		}
		
		public TopBarView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
		{
			Initialize();
		}

		private void Initialize()
		{
			LayoutInflater.FromContext(Context).Inflate(Resource.Layout.TopBarLayout, this);
			Container = FindViewById<ViewGroup>(Resource.Id.topBarContainer);
			BackButton = FindViewById<LFImageButton>(Resource.Id.topBarBackButton);
			Title = FindViewById<LFTextView>(Resource.Id.topBarTitle);
			Image = FindViewById<LFImageView>(Resource.Id.topBarImage);
			RightButton = FindViewById<LFImageButton>(Resource.Id.topBarRightButton);
			// FitCenter scales the right button's icon to fit inside its bounds, keeping its
			// aspect ratio.
			RightButton.SetScaleType(ImageView.ScaleType.FitCenter);
			ActivityIndicator = FindViewById<ProgressBar>(Resource.Id.topBarActivityIndicator);
			// Tints the indeterminate spinner white; both listed states map to the same color.
			ActivityIndicator.IndeterminateTintList = new ColorStateList(
				new int[][]{
					new[] {global::Android.Resource.Attribute.StateEnabled},
					new[] {global::Android.Resource.Attribute.StateChecked}
				},
				new[]{(int)LFColor.White.Color, (int)LFColor.White.Color}
			);
		}

		public void SetTheme(ITopBarTheme theme)
		{
			// Requires a non-null theme.
			Container.SetBackgroundColor(theme.BackgroundColor.Color);
			BackButton.SetTheme(theme.BackButton);
			// With a central image, the image is themed and the title hidden. Otherwise
			// CentralWidget is cast to ILFLabelTheme, so in that branch it must be a label theme
			// or the cast throws.
			if(theme != null && theme.HasCentralImage())
			{
				Image.SetTheme((ILFImageViewTheme)theme?.CentralWidget);
				Title.SetHidden();
			}
			else
			{
				Title.SetTheme((ILFLabelTheme)theme?.CentralWidget);
				Image.SetHidden();
			}
			// Without a right button in the theme, the button keeps its current theme.
			if (theme.RightButton != null)
				RightButton.SetTheme(theme.RightButton);
		}


		/// <summary>
		/// Gone also takes the right button out of layout while the spinner is showing.
		/// </summary>
		public void StartLoadingIndicator()
		{
			ActivityIndicator.Visibility = ViewStates.Visible;
			RightButton.Visibility = ViewStates.Gone;
		}
		
		public void StopLoadingIndicator()
		{
			ActivityIndicator.Visibility = ViewStates.Gone;
			RightButton.Visibility = ViewStates.Visible;
		}
	}
}
