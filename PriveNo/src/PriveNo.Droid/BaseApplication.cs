/*
 * Base Android application that, at start, gives the subclass's theme, application id and Prismic
 * configuration to the shared PriveNo singleton, then gives it the application context.
 */
using Android.App;
using Android.Runtime;
using PriveNo.Shared.Configurations;
using PriveNo.Shared.Theme.App;

namespace PriveNo.Droid
{
    public abstract class BaseApplication : Application
    {
        public BaseApplication(System.IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        protected abstract ILFTheme GetAppTheme();
        protected abstract string GetApplicationId();
        protected abstract PrismicConfiguration GetPrismicConfiguration();

        public override void OnCreate()
        {
            base.OnCreate();

            // This runs after base.OnCreate, and configuration comes before the context is handed
            // over.
            Shared.PriveNo.Instance.Configure(GetAppTheme(), GetApplicationId(), GetPrismicConfiguration());
            Shared.PriveNo.Instance.Settings.SetApplicationContext(ApplicationContext);
        }
    }
}
