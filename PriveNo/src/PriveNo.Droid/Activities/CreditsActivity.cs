/*
 * Credits screen: a table activity whose rows and actions come from a shared CreditsController.
 */
using Android.App;

using PriveNo.Shared.Controllers;
using PriveNo.Shared.Models.TableView;


namespace PriveNo.Droid.Activities
{
    [Activity(Label = "CreditsActivity")]
    public class CreditsActivity : TableActivity<ICreditsPlatformController>, ICreditsPlatformController
    {
        /// <summary>
        /// Passes this activity in, so the controller can call back into it as its platform
        /// controller.
        /// </summary>
        protected override ITableController<ICreditsPlatformController> CreateController()
        {
            return new CreditsController(this);
        }
    }
}
