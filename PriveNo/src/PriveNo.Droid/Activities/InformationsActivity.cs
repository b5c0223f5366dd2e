/*
 * Generic base for information screens built on TableActivity. It opens the credits page by
 * starting CreditsActivity, and it leaves the share-app action as an overridable method.
 */
using Android.App;

using PriveNo.Shared.Controllers;

namespace PriveNo.Droid.Activities
{
    [Activity(Label = "InformationsActivity")]
    public abstract class InformationsActivity<T> : TableActivity<T>, IInformationsPlatformController where T : IInformationsPlatformController
    {
        public virtual void OpenCreditsPage()
        {
            StartActivity(typeof(CreditsActivity));
        }

        public virtual void OpenShareAppPage()
        {
            
        }
    }
}
