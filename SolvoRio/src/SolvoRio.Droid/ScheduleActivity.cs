/*
 * Schedule page with a search bar and a RecyclerView list. The list's adapter starts empty and
 * receives each model the controller reports, cached first and then fresh. The controller also
 * opens and dismisses a filter dialog and asks to open a show's detail page. Show rows use an
 * app-specific cell that adds a remote image and a place label to the shared ShowCell.
 */
using Android.App;
using Android.OS;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using PriveNo.Droid.Activities;
using PriveNo.Droid.Adapters;
using PriveNo.Droid.Views;
using PriveNo.Droid.Views.Cells;
using PriveNo.Shared.Models;
using PriveNo.Shared.Models.TableView;
using PriveNo.Shared.Theme.Pages;
using PriveNo.Shared.Theme.Widgets;
using SolvoRio.Shared.Models;
using SolvoRio.Shared.Pages;

namespace SolvoRio.Droid
{
	[Activity(Label = "ScheduleActivity")]
	public class ScheduleActivity : TopBarActivity, IAppSchedulePlatformController
	{
		private AppScheduleController Controller;
		private ScheduleListAdapter Adapter;
		private AlertDialog FilterDialog;

		protected override int GetLayoutId() => Resource.Layout.ScheduleActivityLayout;
		protected override int GetTopBarId() => Resource.Id.scheduleTopBar;
		protected override int GetFooterId() => Resource.Id.scheduleFooterView;
		protected override ITopBarPageTheme GetTopBarPageTheme() => Controller.GetTheme();

		protected override void OnCreate(Bundle savedInstanceState)
		{
			// Built before base.OnCreate so that GetTopBarPageTheme can read it.
			Controller = new AppScheduleController(this);
			base.OnCreate(savedInstanceState);

			var theme = Controller.GetTheme();
			FindViewById<LFSearchBar>(Resource.Id.scheduleSearchBar).SetTheme(theme.TableViewTheme.SearchBarTheme);
			var list = FindViewById<RecyclerView>(Resource.Id.scheduleRecyclerView);
			list.SetLayoutManager(new LinearLayoutManager(this));
			list.SetBackgroundColor(theme.BackgroundColor.Color);
			// The adapter starts with an empty LFTableModel, so the list is valid before any
			// schedule arrives.
			list.SetAdapter(Adapter = new ScheduleListAdapter(this, new LFTableModel()));

			Controller.LoadCachedSchedule();
			Controller.LoadSchedule();
		}

		public void ScheduleUpdated(ILFTableModel model)
		{
			RunOnUiThread(() =>
			{
				// The model update and the refresh both run on the UI thread, since the controller
				// may report from another thread.
				Adapter.UpdateModel(model);
				Adapter.NotifyDataSetChanged();
			});
		}

		public void ShowFilterAlertController(IAlertControllerTheme alertControllerTheme)
		{
			RunOnUiThread(() =>
			{
				// The dialog is kept in FilterDialog so it can be dismissed later. Tapping a row
				// runs the action at the tapped index e.Which, and Cancel only closes the dialog.
				FilterDialog = new AlertDialog.Builder(this)
					.SetTitle(alertControllerTheme.Title.Value)
					.SetItems(alertControllerTheme.Options.Select(option => option.Item1.Value).ToArray(), (sender, e) => alertControllerTheme.Options[e.Which].Item2())
					.SetNegativeButton(alertControllerTheme.Cancel.Value, (sender, e) => { })
					.Show();
			});
		}

		public void DismissFilterAlertController()
		{
			// The null-conditional means dismissing before any dialog was shown does nothing.
			RunOnUiThread(() => FilterDialog?.Dismiss());
		}

		public void NavigateToShowDetail(IShow show)
		{
			// The show is cast to IAppShow, so the show passed in must implement it.
			RunOnUiThread(() => ScheduleDetailActivity.StartActivityWithShow(this, (IAppShow)show));
		}

		private class ScheduleListAdapter : LFListAdapter
		{
			public ScheduleListAdapter(Activity parentActivity, ILFTableModel model) : base(parentActivity, model) { }

			/// <summary>
			/// Rows holding a ShowCellModel get AppShowCell's type, and other rows keep the base
			/// type.
			/// </summary>
			public override int GetItemViewType(int position) => this[position] is ShowCellModel ? AppShowCell.CellType : base.GetItemViewType(position);

			public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
			{
				if (viewType == AppShowCell.CellType)
					return new AppShowCell(ParentActivity.LayoutInflater.Inflate(PriveNo.Droid.Resource.Layout.ShowCellLayout, parent, false));
				return base.OnCreateViewHolder(parent, viewType);
			}

			public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
			{
				// Binds AppShowCell rows with their model and a tap handler that passes the
				// captured position to OnClick; other holders go to the base adapter.
				if (holder is AppShowCell cell)
					cell.SetModel((ShowCellModel)this[position], () => OnClick(position));
				else base.OnBindViewHolder(holder, position);
			}
		}

		private class AppShowCell : ShowCell
		{
			public const int CellType = 4;
			public override int Type => CellType;

			public AppShowCell(View view) : base(view) { }

			public override void SetModel(ShowCellModel cellModel, Action action = null)
			{
				base.SetModel(cellModel, action);
				// Only the app's cell model adds the remote image and place theme, so a plain
				// ShowCellModel keeps the base look.
				if (cellModel is AppScheduleController.AppShowCellModel appCellModel)
				{
					ImageView?.SetTheme(appCellModel.RemoteImage);
					TextView3?.SetTheme(appCellModel.PlaceTheme);
				}
			}
		}
	}
}
