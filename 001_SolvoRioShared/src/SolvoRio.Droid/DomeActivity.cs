using Android.App;
using Android.OS;
using PriveNo.Droid.Activities;
using PriveNo.Droid.Adapters;
using PriveNo.Shared.Models.TableView;
using PriveNo.Shared.Theme.Pages;
using SolvoRio.Shared.Pages;

namespace SolvoRio.Droid
{
	[Activity(Label = "DomeActivity")]
	public class DomeActivity : TopBarActivity, IAppDomePlatformController
	{
		private AppDomeController Controller;
		private LFListAdapter Adapter;

		protected override int GetLayoutId() => PriveNo.Droid.Resource.Layout.TableViewActivityLayout;
		protected override int GetTopBarId() => PriveNo.Droid.Resource.Id.tableViewActivityTopBar;
		protected override int GetFooterId() => PriveNo.Droid.Resource.Id.tableViewActivityFooterView;
		protected override ITopBarPageTheme GetTopBarPageTheme() => Controller.GetTheme();

		protected override void OnCreate(Bundle savedInstanceState)
		{
			Controller = new AppDomeController(this);
			base.OnCreate(savedInstanceState);

			Adapter = TableView.Show(this, PriveNo.Droid.Resource.Id.tableViewActivityRecyclerView, Controller.GetTheme());
			Controller.LoadCachedContent();
			Controller.LoadContent();
		}

		public void ContentUpdated(ILFTableModel model) => TableView.Update(this, Adapter, model);
	}
}
