/*
 * Gives screens a common base that hides the action bar and shows the layout named by the
 * subclass. Each IBasePlatformController call (URLs, HTML, back navigation, vibration, alerts,
 * closing) is passed to one BasePlatformController that holds this activity. Subclasses supply
 * only GetLayoutId.
 */
using System;
using Android.App;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using PriveNo.Droid.Controllers;
using PriveNo.Shared.PlatformControllers;
using PriveNo.Shared.Theme;
using PriveNo.Shared.Theme.App;
using PriveNo.Shared.Theme.Widgets;

namespace PriveNo.Droid.Activities
{
    public abstract class BaseActivity : Activity, IBasePlatformController
	{
		/// <summary>
		/// Built in the constructor, before OnCreate, with this activity as its parent, so its UI
		/// work is posted to this activity's UI thread.
		/// </summary>
		private readonly BasePlatformController Controller;

		public BaseActivity()
		{
			Controller = new BasePlatformController(this);
		}

		protected abstract int GetLayoutId();

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			// A window feature must be requested before SetContentView, or Android throws. The bar
			// is requested and then hidden. ActionBar is null-checked because some themes provide
			// none.
			Window.RequestFeature(WindowFeatures.ActionBar);
			ActionBar?.Hide();
			SetContentView(GetLayoutId());
		}
		
		public void OpenUrl(string url, ITopBarTheme theme, string customCSS = null)
		{
			Controller.OpenUrl(url, theme, customCSS);
		}

        public void OpenHtml(string html)
        {
			Controller.OpenHtml(html);
		}
		
		/// <summary>
		/// Virtual so a subclass can take over back navigation; by default it finishes this
		/// activity through the controller.
		/// </summary>
		public virtual void NavigateBack()
		{
			Controller.NavigateBack();
		}
		
		public void Vibrate()
		{
			Controller.Vibrate();
		}

		public void ShowAlert(string message, Action callback = null)
		{
			Controller.ShowAlert(message, callback);
		}

		public void ShowAlert(string title, string message, Action callback = null)
		{
			Controller.ShowAlert(title, message, callback);
		}

		public void ShowAlert(ILFString message, Action callback = null)
		{
			Controller.ShowAlert(message, callback);
		}

        public void ShowAlert(ILFString title, ILFString message, Action callback = null)
		{
			Controller.ShowAlert(title, message, callback);
		}

		public void CloseApp()
		{
			Controller.CloseApp();
		}
	}
}
