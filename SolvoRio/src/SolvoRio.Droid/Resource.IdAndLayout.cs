/*
 * Resource ids for this app's views and layouts, merged into the Resource class through partial.
 * Activities pass the Id constants to FindViewById and return the Layout constants from
 * GetLayoutId. A view id must exist in the layout the activity inflates, or FindViewById returns
 * null.
 */
#pragma warning disable 1591
namespace SolvoRio.Droid
{
	public partial class Resource
	{
		public partial class Id
		{
			/// <summary>
			/// Main menu views used by MainMenuActivity.
			/// </summary>
			public const int mainMenuContainer = 2131427329;
			public const int mainMenuBackgroundImage = 2131427330;
			public const int mainMenuTopLogo = 2131427331;
			public const int mainMenuGridMenuView = 2131427332;
			/// <summary>
			/// Schedule page views; ScheduleActivity also looks up scheduleSearchBar and
			/// scheduleRecyclerView directly.
			/// </summary>
			public const int scheduleTopBar = 2131427333;
			public const int scheduleSearchBar = 2131427334;
			public const int scheduleRecyclerView = 2131427335;
			public const int scheduleFooterView = 2131427336;
			public const int scheduleDetailTopBar = 2131427337;
			public const int scheduleDetailTopImage = 2131427338;
			public const int scheduleDetailName = 2131427339;
			public const int scheduleDetailType = 2131427340;
			public const int scheduleDetailDate = 2131427341;
			public const int scheduleDetailTime = 2131427342;
			public const int scheduleDetailPlace = 2131427343;
			public const int scheduleDetailMapButton = 2131427344;
			public const int scheduleDetailTicketButton = 2131427345;
			public const int scheduleDetailDescription = 2131427346;
			public const int scheduleDetailPresentedBy = 2131427347;
			public const int scheduleDetailSponsorImage = 2131427348;
			public const int scheduleDetailSocialMedias = 2131427349;
			public const int scheduleDetailYoutubePlayer = 2131427350;
			public const int scheduleDetailFooterView = 2131427351;
			/// <summary>
			/// Map page views, read by MapActivity for its top bar, footer, buttons, lists and
			/// MapView.
			/// </summary>
			public const int mapTopBar = 2131427352;
			public const int mapView = 2131427353;
			public const int mapTypeButton = 2131427354;
			public const int mapLegendButton = 2131427355;
			public const int mapFilterButton = 2131427356;
			public const int mapLegendList = 2131427357;
			public const int mapFilterList = 2131427358;
			public const int mapFooterView = 2131427359;
		}

		public partial class Layout
		{
			/// <summary>
			/// Layouts returned from the activities' GetLayoutId.
			/// </summary>
			public const int MainMenuActivityLayout = 2131623937;
			public const int ScheduleActivityLayout = 2131623938;
			public const int ScheduleDetailActivityLayout = 2131623939;
			public const int MapActivityLayout = 2131623940;
		}
	}
}
#pragma warning restore 1591
