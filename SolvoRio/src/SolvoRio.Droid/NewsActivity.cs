/*
 * News list page. The controller loads the cached list and then a fresh one, and ModelUpdated
 * shows each model it reports in the table.
 */
using Android.App;
using Android.OS;
using PriveNo.Shared.Controllers;
using PriveNo.Shared.Models.TableView;
using PriveNo.Shared.PlatformControllers;
using PriveNo.Shared.Theme.Pages;

namespace SolvoRio.Droid
{
	[Activity(Label = "NewsActivity")]
	public class NewsActivity : TableModelActivity, INewsPlatformController
	{
		private NewsController Controller;

		protected override ITopBarPageTheme GetTopBarPageTheme() => Controller.GetTheme();

		protected override void OnCreate(Bundle savedInstanceState)
		{
			// Created before base.OnCreate so that GetTopBarPageTheme can read it.
			Controller = new NewsController(this);
			base.OnCreate(savedInstanceState);

			Controller.LoadCachedNewsList();
			Controller.LoadNewsList();
		}

		public void ModelUpdated(ILFTableModel model) => ShowModel(model);
	}
}
