/*
 * Carries out the shared platform actions for one Android activity: opening a URL or HTML in
 * WebActivity, finishing the activity, a short vibration, and alerts with a single Ok button. Each
 * action goes through RunOnUiThread, so callers may use any thread, and each one is skipped when
 * the parent activity is null. The string alert overloads wrap their text in LFString and end in
 * the ILFString title-and-message overload, which builds the dialog.
 */
using System;
using Android.App;
using Android.Content;
using PriveNo.Shared.PlatformControllers;
using PriveNo.Shared.Theme;
using PriveNo.Shared.Theme.App;
using PriveNo.Shared.Theme.Pages;
using PriveNo.Shared.Theme.Widgets;
using Vibrator = Android.OS.Vibrator;

namespace PriveNo.Droid.Controllers
{
	public class BasePlatformController : IBasePlatformController
	{
		private readonly Activity ParentActivity;

		public BasePlatformController(Activity parentActivity)
		{
			ParentActivity = parentActivity;
		}
		
		public void OpenUrl(string url, ITopBarTheme theme, string customCSS = null)
		{
			// A null or empty URL does nothing. The page theme pairs the caller's top-bar theme
			// with the app's footer theme.
			if (!string.IsNullOrEmpty(url))
				ParentActivity?.RunOnUiThread(
					() => Activities.WebActivity.StartActivityWithUrl(
						ParentActivity,
						url,
                        new TopBarPageTheme(theme, LFTheme.Instance.GetFooterTheme()),
                        customCSS));
			
		}
		
		public void OpenHtml(string html)
		{
			// A null or empty HTML string does nothing. Unlike OpenUrl, this uses the app's
			// default top-bar page theme rather than one from the caller.
			if (!string.IsNullOrEmpty(html))
				ParentActivity?.RunOnUiThread(
					() => Activities.WebActivity.StartActivityWithHtml(
						ParentActivity,
						html,
						LFTheme.Instance.GetTopBarPageTheme()));
		}
		
		public virtual void NavigateBack()
		{
			// Like CloseApp, this only finishes the parent activity.
			ParentActivity?.RunOnUiThread(
				() => ParentActivity?.Finish());
		}		
		
		public void Vibrate()
		{
			ParentActivity?.RunOnUiThread(() =>
			{
				try
				{
					Vibrator vibrator = (Vibrator)ParentActivity.GetSystemService(Context.VibratorService);
					// On API 26 and later the vibration is 5 ms at amplitude 20 on the 1–255
					// scale; older versions use the millisecond-only overload, also 5 ms. Any
					// exception, such as a missing vibrator permission, is swallowed, so a failed
					// vibration never reaches the caller.
					if (OperatingSystem.IsAndroidVersionAtLeast(26))
						vibrator.Vibrate(Android.OS.VibrationEffect.CreateOneShot(5, 20));
					else vibrator.Vibrate(5);
				}
				catch (Exception e)
				{
					/* ignored */
				}
			});
		}

        public void ShowAlert(string message, Action callback = null)
		{
			// Uses an empty title.
			ShowAlert("", message, callback);
		}

		public void ShowAlert(string title, string message, Action callback = null)
		{
			ShowAlert(new LFString(title), new LFString(message), callback);
		}

		public void ShowAlert(ILFString message, Action callback = null)
		{
			ShowAlert(LFString.Empty, message, callback);
		}

        public void ShowAlert(ILFString title, ILFString message, Action callback = null)
		{
			// The callback runs only when Ok is pressed; closing the dialog any other way skips
			// it.
			ParentActivity?.RunOnUiThread(() => 
				new AlertDialog.Builder(ParentActivity).SetTitle(title.Value).SetMessage(message.Value).SetPositiveButton(
					"Ok", (sender, e) =>
					{
						if (callback != null)
						{
							callback();
						}
					}).Show());
		}

        public void CloseApp()
        {
            ParentActivity?.RunOnUiThread(
                    () => ParentActivity?.Finish());
		}
	}
}
