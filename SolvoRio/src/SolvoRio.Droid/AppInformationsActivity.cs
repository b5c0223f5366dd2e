/*
 * Informations page activity whose one override supplies the app's own controller to the generic
 * InformationsActivity.
 */
using Android.App;
using PriveNo.Droid.Activities;
using PriveNo.Shared.Controllers;
using SolvoRio.Shared.Pages;

namespace SolvoRio.Droid
{
	[Activity(Label = "InformationsActivity")]
	public class AppInformationsActivity : InformationsActivity<IInformationsPlatformController>
	{
		protected override ITableController<IInformationsPlatformController> CreateController()
		{
			return new AppInformationsController(this);
		}
	}
}
