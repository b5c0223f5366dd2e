/*
 * Dome page shown as a table model activity. The controller loads cached content and then fresh
 * content, and ContentUpdated shows each model it reports.
 */
using Android.App;
using Android.OS;
using PriveNo.Shared.Models.TableView;
using PriveNo.Shared.Theme.Pages;
using SolvoRio.Shared.Pages;

namespace SolvoRio.Droid
{
	[Activity(Label = "DomeActivity")]
	public class DomeActivity : TableModelActivity, IAppDomePlatformController
	{
		private AppDomeController Controller;

		protected override ITopBarPageTheme GetTopBarPageTheme() => Controller.GetTheme();

		protected override void OnCreate(Bundle savedInstanceState)
		{
			// Created before base.OnCreate so that GetTopBarPageTheme, which reads it, has a
			// controller.
			Controller = new AppDomeController(this);
			base.OnCreate(savedInstanceState);

			Controller.LoadCachedContent();
			Controller.LoadContent();
		}

		public void ContentUpdated(ILFTableModel model) => ShowModel(model);
	}
}
