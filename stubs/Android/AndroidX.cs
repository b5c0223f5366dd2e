// Stand-in for the AndroidX libraries the project calls: RecyclerView (a row per adapter position, rebuilt on
// NotifyDataSetChanged), the AppCompat SearchView (a query field whose changes raise QueryTextChange) and
// FragmentActivity.
using Android.App;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace AndroidX.AppCompat
{
    public static class Resource
    {
        public static class Id
        {
            public const int search_src_text = 0x7f090101;
            public const int search_mag_icon = 0x7f090102;
            public const int search_close_btn = 0x7f090103;
        }
    }
}

namespace AndroidX.AppCompat.Widget
{
    public class SearchView : LinearLayout
    {
        public class QueryTextChangeEventArgs : EventArgs
        {
            public string NewText { get; }
            public bool Handled { get; set; }
            public QueryTextChangeEventArgs(string newText) { NewText = newText; }
        }

        public event EventHandler<QueryTextChangeEventArgs> QueryTextChange;
        public string QueryHint { get; set; }
        private readonly TextView QueryField;

        public SearchView(Context context) : this(context, null) { }
        public SearchView(Context context, IAttributeSet attrs, int defStyle) : this(context, attrs) { }

        public SearchView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            AddView(new ImageView(context) { Id = Resource.Id.search_mag_icon });
            AddView(QueryField = new TextView(context) { Id = Resource.Id.search_src_text });
            AddView(new ImageView(context) { Id = Resource.Id.search_close_btn });
        }

        public string Query => QueryField.Text;

        /// <summary>
        /// Ignored here; AndroidX's SearchView shows only its icon by default when this is true.
        /// </summary>
        public void SetIconifiedByDefault(bool iconified) { }

        /// <summary>
        /// submit is ignored here; AndroidX's SearchView also submits the query when it is true.
        /// </summary>
        public void SetQuery(string query, bool submit)
        {
            QueryField.Text = query;
            QueryTextChange?.Invoke(this, new QueryTextChangeEventArgs(query));
        }
    }
}

namespace AndroidX.Fragment.App
{
    public class FragmentActivity : Activity { }
}

namespace AndroidX.RecyclerView.Widget
{
    public class RecyclerView : ViewGroup
    {
        public abstract class LayoutManager : Java.Lang.Object { }

        public abstract class ViewHolder : Java.Lang.Object
        {
            public View ItemView { get; }
            public int ItemViewType { get; internal set; }
            public int BindingAdapterPosition { get; internal set; }
            protected ViewHolder(View itemView) { ItemView = itemView; }
        }

        public abstract class Adapter : Java.Lang.Object
        {
            internal event Action Changed;
            public abstract int ItemCount { get; }
            public abstract ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType);
            public abstract void OnBindViewHolder(ViewHolder holder, int position);
            public virtual int GetItemViewType(int position) => 0;
            public void NotifyDataSetChanged() => Changed?.Invoke();
        }

        private Adapter CurrentAdapter;

        public RecyclerView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        /// <summary>
        /// The layout manager is ignored; AndroidX's RecyclerView lays out no rows without one.
        /// </summary>
        public void SetLayoutManager(LayoutManager layoutManager) { }

        public void SetAdapter(Adapter adapter)
        {
            if (CurrentAdapter != null) CurrentAdapter.Changed -= Rebuild;
            CurrentAdapter = adapter;
            if (adapter != null) adapter.Changed += Rebuild;
            Rebuild();
        }

        private void Rebuild()
        {
            RemoveAllViews();
            // Every position is created and bound at once with a fresh holder; AndroidX binds only
            // the rows it lays out and recycles holders.
            for (var position = 0; position < (CurrentAdapter?.ItemCount ?? 0); position++)
            {
                var viewType = CurrentAdapter.GetItemViewType(position);
                var holder = CurrentAdapter.OnCreateViewHolder(this, viewType);
                holder.ItemViewType = viewType;
                holder.BindingAdapterPosition = position;
                CurrentAdapter.OnBindViewHolder(holder, position);
                AddView(holder.ItemView);
            }
        }
    }

    public class LinearLayoutManager : RecyclerView.LayoutManager
    {
        public LinearLayoutManager(Context context) { }
    }
}
