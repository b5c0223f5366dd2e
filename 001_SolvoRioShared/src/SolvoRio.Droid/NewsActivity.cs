using Android.App;
using Android.OS;
using AndroidX.RecyclerView.Widget;
using PriveNo.Droid.Activities;
using PriveNo.Droid.Adapters;
using PriveNo.Shared.Controllers;
using PriveNo.Shared.Models.TableView;
using PriveNo.Shared.PlatformControllers;
using PriveNo.Shared.Theme.Pages;

namespace SolvoRio.Droid
{
	[Activity(Label = "NewsActivity")]
	public class NewsActivity : TopBarActivity, INewsPlatformController
	{
		private NewsController Controller;
		private LFListAdapter Adapter;

		protected override int GetLayoutId() => PriveNo.Droid.Resource.Layout.TableViewActivityLayout;
		protected override int GetTopBarId() => PriveNo.Droid.Resource.Id.tableViewActivityTopBar;
		protected override int GetFooterId() => PriveNo.Droid.Resource.Id.tableViewActivityFooterView;
		protected override ITopBarPageTheme GetTopBarPageTheme() => Controller.GetTheme();

		protected override void OnCreate(Bundle savedInstanceState)
		{
			Controller = new NewsController(this);
			base.OnCreate(savedInstanceState);

			Adapter = TableView.Show(this, PriveNo.Droid.Resource.Id.tableViewActivityRecyclerView, Controller.GetTheme());
			Controller.LoadCachedNewsList();
			Controller.LoadNewsList();
		}

		public void ModelUpdated(ILFTableModel model) => TableView.Update(this, Adapter, model);
	}

	/// <summary>The list of a page that shows a table model: its adapter, and its model changes on the UI thread.</summary>
	internal static class TableView
	{
		public static LFListAdapter Show(Activity activity, int listId, IPageTheme theme)
		{
			var list = activity.FindViewById<RecyclerView>(listId);
			var adapter = new LFListAdapter(activity, new LFTableModel());
			list.SetLayoutManager(new LinearLayoutManager(activity));
			list.SetBackgroundColor(theme.BackgroundColor.Color);
			list.SetAdapter(adapter);
			return adapter;
		}

		public static void Update(Activity activity, LFListAdapter adapter, ILFTableModel model)
		{
			activity.RunOnUiThread(() =>
			{
				adapter.UpdateModel(model);
				adapter.NotifyDataSetChanged();
			});
		}
	}
}
