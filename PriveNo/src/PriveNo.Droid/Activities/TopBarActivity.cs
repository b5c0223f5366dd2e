/*
 * Adds a themed top bar, footer and window background on top of BaseActivity. Subclasses supply
 * the layout ids of the bar and footer and the page theme. SetupTopBar reads them right after
 * base.OnCreate, so the theme must be available before the subclass's own OnCreate code runs.
 */
using Android.App;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Views;
using PriveNo.Droid.Views;
using PriveNo.Shared.PlatformControllers;
using PriveNo.Shared.Theme;
using PriveNo.Shared.Theme.Pages;
using PriveNo.Shared.Theme.Widgets;

namespace PriveNo.Droid.Activities
{
    public abstract class TopBarActivity : BaseActivity
    {
        protected abstract int GetTopBarId();
        protected abstract int GetFooterId();
        protected abstract ITopBarPageTheme GetTopBarPageTheme();

        private TopBarView TopBar { get; set; }
        private FooterView Footer { get; set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetupTopBar();
        }

        protected virtual void SetupTopBar()
        {
            var theme = GetTopBarPageTheme();

            // The theme's back action is bound to this activity's NavigateBack, so a subclass
            // override of NavigateBack is what runs.
            theme.SetBackAction(NavigateBack);

            TopBar = FindViewById<TopBarView>(GetTopBarId());
            TopBar.SetTheme(theme.TopBarTheme);

            Footer = FindViewById<FooterView>(GetFooterId());
            Footer.SetTheme(theme.FooterTheme);

            Window.SetBackgroundDrawable(new ColorDrawable(theme.BackgroundColor.Color));
        }

        /// <summary>
        /// Can be called from a background thread because the work is posted to the UI thread. The
        /// null check skips the call if SetupTopBar has not found the bar yet.
        /// </summary>
        protected void StartLoadingIndicator()
        {
            RunOnUiThread(() =>
            {
                TopBar?.StartLoadingIndicator();
            });
        }

        protected void StopLoadingIndicator()
        {
            RunOnUiThread(() =>
            {
                TopBar?.StopLoadingIndicator();
            });
        }
    }
}
