/*
 * Shows the detail page of one show. The caller stores the show in a static property and starts
 * the activity, and OnCreate hands that show to AppScheduleDetailController to get a theme. Each
 * view in the layout then takes its part of that theme, one button is built per social media
 * entry, and the YouTube player either loads its video or is taken out of the layout. The
 * controller calls back through OpenMap, which this class implements as the page's platform
 * controller.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using PriveNo.Droid.Activities;
using PriveNo.Droid.Views;
using PriveNo.Shared.Controllers;
using PriveNo.Shared.Models;
using PriveNo.Shared.Theme.Pages;
using SolvoRio.Shared.Models;
using SolvoRio.Shared.Pages;

namespace SolvoRio.Droid
{
	[Activity(Label = "ScheduleDetailActivity")]
	public class ScheduleDetailActivity : TopBarActivity, IScheduleDetailPlatformController
	{
		/// <summary>
		/// Static, so the show carries over from StartActivityWithShow to the new activity's
		/// OnCreate. Every instance reads the same value, so a newly created page shows whichever
		/// show was stored last.
		/// </summary>
		private static IAppShow Show { get; set; }
		private IScheduleDetailPageTheme Theme;

		public static void StartActivityWithShow(Activity parentActivity, IAppShow show)
		{
			Show = show;
			parentActivity.StartActivity(new Intent(parentActivity, typeof(ScheduleDetailActivity)));
		}

		protected override int GetLayoutId() => Resource.Layout.ScheduleDetailActivityLayout;
		protected override int GetTopBarId() => Resource.Id.scheduleDetailTopBar;
		protected override int GetFooterId() => Resource.Id.scheduleDetailFooterView;
		protected override ITopBarPageTheme GetTopBarPageTheme() => Theme;

		protected override void OnCreate(Bundle savedInstanceState)
		{
			// Built before base.OnCreate, so GetTopBarPageTheme, which returns this field, does
			// not give null if the base class calls it during setup.
			Theme = new AppScheduleDetailController(this, Show).GetTheme();
			base.OnCreate(savedInstanceState);

			FindViewById<LFImageView>(Resource.Id.scheduleDetailTopImage).SetTheme(Theme.TopImage);
			FindViewById<LFTextView>(Resource.Id.scheduleDetailName).SetTheme(Theme.NameLabel);
			FindViewById<LFTextView>(Resource.Id.scheduleDetailType).SetTheme(Theme.TypeLabel);
			FindViewById<LFTextView>(Resource.Id.scheduleDetailDate).SetTheme(Theme.DateLabel);
			FindViewById<LFTextView>(Resource.Id.scheduleDetailTime).SetTheme(Theme.TimeLabel);
			FindViewById<LFTextView>(Resource.Id.scheduleDetailPlace).SetTheme(Theme.PlaceLabel);
			FindViewById<LFButton>(Resource.Id.scheduleDetailMapButton).SetTheme(Theme.MapButton);
			FindViewById<LFButton>(Resource.Id.scheduleDetailTicketButton).SetTheme(Theme.TicketButton);
			FindViewById<LFTextView>(Resource.Id.scheduleDetailDescription).SetTheme(Theme.DescriptionLabel);
			FindViewById<LFTextView>(Resource.Id.scheduleDetailPresentedBy).SetTheme(Theme.PresentedByLabel);
			FindViewById<LFImageView>(Resource.Id.scheduleDetailSponsorImage).SetTheme(Theme.SponsorImageView);

			var socialMedias = FindViewById<LinearLayout>(Resource.Id.scheduleDetailSocialMedias);
			foreach (var buttonTheme in Theme.SocialMediaButtons)
			{
				var button = new LFImageTextButton(this, null);
				button.SetTheme(buttonTheme);
				socialMedias.AddView(button);
			}

			var youtubePlayer = FindViewById<YoutubePlayer>(Resource.Id.scheduleDetailYoutubePlayer);
			// Gone rather than invisible, so the player takes no space when there is no video.
			if (Theme.ShouldDisplayYoutubePlayer())
				youtubePlayer.LoadVideo(Theme.YoutubeVideoId);
			else youtubePlayer.Visibility = ViewStates.Gone;
		}

		public void OpenMap(IPlace place)
		{
			// Marshalled to the UI thread, so the map page is started from there whatever thread
			// the controller calls from.
			RunOnUiThread(() => MapActivity.StartActivityWithPlace(this, place));
		}
	}
}
