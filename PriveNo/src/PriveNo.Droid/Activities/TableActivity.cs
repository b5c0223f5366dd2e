/*
 * Base screen that shows a controller's table model in a vertical RecyclerView. A subclass only
 * supplies CreateController. The controller is built lazily on first use and then reused for both
 * the theme and the model. OnCreate lets TopBarActivity theme the bars first, then sets up the
 * list and attaches an LFListAdapter built from GetTableViewModel.
 */
using Android.App;
using Android.OS;
using AndroidX.RecyclerView.Widget;
using PriveNo.Droid.Adapters;
using PriveNo.Shared;
using PriveNo.Shared.Controllers;
using PriveNo.Shared.Models.Prismic;
using PriveNo.Shared.Models.TableView;
using PriveNo.Shared.PlatformControllers;
using PriveNo.Shared.Theme.Pages;
using PriveNo.Shared.Theme.Widgets;
using Newtonsoft.Json;

namespace PriveNo.Droid.Activities
{
    [Activity(Label = "TableActivity")]
    public abstract class TableActivity<T> : TopBarActivity where T : IBasePlatformController
    {
        protected abstract ITableController<T> CreateController();
        private RecyclerView ListView { get; set; }
        private ITableController<T> _Controller { get; set; }

        /// <summary>
        /// Lazy creation is needed because TopBarActivity.OnCreate asks for the theme before this
        /// class's OnCreate body runs. The controller is created on that first request, and the
        /// same instance is returned every time after that.
        /// </summary>
        private ITableController<T> Controller
        {
            get
            {
                if (_Controller == null)
                {
                    _Controller = CreateController();
                }
                return _Controller;
            }
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // SetupView must come first because LoadContent uses ListView.
            SetupView();
            LoadContent();
        }

        private void SetupView()
        {
            ListView = FindViewById<RecyclerView>(Resource.Id.tableViewActivityRecyclerView);
            ListView.SetLayoutManager(new LinearLayoutManager(this));
            ListView.SetBackgroundColor(GetTopBarPageTheme().BackgroundColor.Color);
        }

        protected override int GetLayoutId()
        {
            return Resource.Layout.TableViewActivityLayout;
        }

        protected override int GetTopBarId()
        {
            return Resource.Id.tableViewActivityTopBar;
        }

        protected override int GetFooterId()
        {
            return Resource.Id.tableViewActivityFooterView;
        }

        private void LoadContent()
        {
            // OnCreate runs on the UI thread, so RunOnUiThread executes the action immediately
            // here.
            RunOnUiThread(() =>
            {
                var adapter = new LFListAdapter(this, GetTableViewModel());
                ListView.SetAdapter(adapter);
            });
        }

        protected override ITopBarPageTheme GetTopBarPageTheme()
        {
            return (Controller.GetTheme());
        }

        /// <summary>
        /// Virtual so that a subclass can supply a model other than the controller's own table
        /// model.
        /// </summary>
        protected virtual ILFTableModel GetTableViewModel()
        {
            return (Controller.GetTableModel());
        }
    }
}
