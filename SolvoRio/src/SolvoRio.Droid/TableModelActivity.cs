/*
 * Base page for list screens. OnCreate sets up a vertical RecyclerView whose adapter starts on an
 * empty LFTableModel, and subclasses push each new model through ShowModel as their data arrives.
 */
using Android.OS;
using AndroidX.RecyclerView.Widget;
using PriveNo.Droid.Activities;
using PriveNo.Droid.Adapters;
using PriveNo.Shared.Models.TableView;

namespace SolvoRio.Droid
{
	/// <summary>A page whose list shows the table models that its controller sends as they load.</summary>
	public abstract class TableModelActivity : TopBarActivity
	{
		private LFListAdapter Adapter;

		protected override int GetLayoutId() => PriveNo.Droid.Resource.Layout.TableViewActivityLayout;
		protected override int GetTopBarId() => PriveNo.Droid.Resource.Id.tableViewActivityTopBar;
		protected override int GetFooterId() => PriveNo.Droid.Resource.Id.tableViewActivityFooterView;

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);

			var list = FindViewById<RecyclerView>(PriveNo.Droid.Resource.Id.tableViewActivityRecyclerView);
			list.SetLayoutManager(new LinearLayoutManager(this));
			// Calls the subclass's GetTopBarPageTheme, so its theme must be ready by the time
			// base.OnCreate returns.
			list.SetBackgroundColor(GetTopBarPageTheme().BackgroundColor.Color);
			list.SetAdapter(Adapter = new LFListAdapter(this, new LFTableModel()));
		}

		/// <summary>
		/// Replaces the whole model and redraws every row. Must not run before OnCreate, because
		/// Adapter is null until then.
		/// </summary>
		protected void ShowModel(ILFTableModel model)
		{
			RunOnUiThread(() =>
			{
				Adapter.UpdateModel(model);
				Adapter.NotifyDataSetChanged();
			});
		}
	}
}
