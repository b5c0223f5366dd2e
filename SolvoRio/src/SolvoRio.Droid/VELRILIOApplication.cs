/*
 * Android application entry point that plugs the app's theme and content configuration into the
 * shared push-enabled base application, then starts Firebase crash and analytics reporting once
 * the base startup has run.
 */
using Android.App;
using SolvoRio.Shared;
using SolvoRio.Shared.Theme;
using Firebase;
using Firebase.Analytics;
using PriveNo.Droid;
using PriveNo.Shared.Configurations;
using PriveNo.Shared.Theme.App;

namespace SolvoRio.Droid
{
	[Application]
	public class VELRILIOApplication : PushApplication
	{
		public VELRILIOApplication(System.IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
		{
			
		}

		public override void OnCreate()
		{
			base.OnCreate();
			// Runs after base.OnCreate, so Firebase starts only after the base application's own
			// startup has finished.
			InitializeCrashlyticsAndAnalytics();
		}

		protected override string GetApplicationId()
		{
			return "solvorio";
		}

		protected override ILFTheme GetAppTheme()
		{
			return new AppTheme();
		}

		protected override PrismicConfiguration GetPrismicConfiguration()
		{
			return new SolvoRioPrismicConfiguration();
		}

		void InitializeCrashlyticsAndAnalytics()
		{
			FirebaseApp.InitializeApp(ApplicationContext);
			FirebaseAnalytics.GetInstance(ApplicationContext).SetAnalyticsCollectionEnabled(true);
		}
	}
}
