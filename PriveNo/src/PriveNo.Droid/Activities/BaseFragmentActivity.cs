/*
 * Gives AndroidX FragmentActivity screens the same platform actions as BaseActivity, by handing
 * each IBasePlatformController call to one BasePlatformController that holds this activity. Unlike
 * BaseActivity, it neither hides the action bar nor sets a layout. OnCreate only calls the base,
 * so subclasses must set their own content view and any window features.
 */
using System;
using AndroidX.Fragment.App;
using PriveNo.Droid.Controllers;
using PriveNo.Shared.PlatformControllers;
using PriveNo.Shared.Theme;
using PriveNo.Shared.Theme.App;
using PriveNo.Shared.Theme.Widgets;
using Android.OS;

namespace PriveNo.Droid.Activities
{
    public class BaseFragmentActivity : FragmentActivity, IBasePlatformController
    {
        /// <summary>
        /// Created in the constructor with this activity as parent, so alerts, web pages and
        /// finishing all act on this activity through RunOnUiThread.
        /// </summary>
        private readonly BasePlatformController Controller;
        public BaseFragmentActivity()
        {
            Controller = new BasePlatformController(this);
        }

        /// <summary>
        /// Adds nothing to the base lifecycle; subclasses overriding OnCreate still need to call
        /// this before using the window.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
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
        /// Virtual so a subclass can intercept back navigation; the default finishes this activity
        /// through the controller.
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
