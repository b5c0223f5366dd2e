/*
 * Launcher activity that builds the main menu theme from AppMainMenuController and applies it to
 * the container, background image, logo and grid menu. The Button methods of
 * IMainMenuPlatformController open the pages.
 */
using Android.App;
using Android.OS;
using PriveNo.Droid.Activities;
using PriveNo.Droid.Views;
using PriveNo.Shared.Controllers;
using SolvoRio.Shared.Pages;

namespace SolvoRio.Droid
{
	[Activity(Label = "SolvoRio", MainLauncher = true)]
	public class MainMenuActivity : BaseActivity, IMainMenuPlatformController
	{
		protected override int GetLayoutId() => Resource.Layout.MainMenuActivityLayout;

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);

			// Here the controller is used only to get the theme, and no field keeps it.
			var theme = new AppMainMenuController(this).GetTheme();
			FindViewById(Resource.Id.mainMenuContainer).SetBackgroundColor(theme.BackgroundColor.Color);
			FindViewById<LFImageView>(Resource.Id.mainMenuBackgroundImage).SetTheme(theme.BackgroundImage);
			FindViewById<LFImageView>(Resource.Id.mainMenuTopLogo).SetTheme(theme.TopLogo);
			FindViewById<GridMenuView>(Resource.Id.mainMenuGridMenuView).SetTheme(theme);
		}

		public string GetSpotifyFileContent()
		{
			// Reads the bundled spotify.html asset whole into a string, and the using statement
			// disposes the reader.
			using var reader = new StreamReader(Assets.Open("spotify.html"));
			return reader.ReadToEnd();
		}

		public void Button1Pressed() => StartActivity(typeof(ScheduleActivity));
		public void Button2Pressed() => StartActivity(typeof(NewsActivity));
		/// <summary>
		/// Null makes MapActivity build its controller without a place.
		/// </summary>
		public void Button3Pressed() => MapActivity.StartActivityWithPlace(this, null);
		public void Button4Pressed() { }
		public void Button5Pressed() => StartActivity(typeof(DomeActivity));
		public void Button6Pressed() => StartActivity(typeof(AppInformationsActivity));
		public void Button7Pressed() { }
		public void Button8Pressed() { }
		public void Button9Pressed() { }
	}
}
