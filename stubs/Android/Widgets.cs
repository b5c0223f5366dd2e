// Stand-in for Android.Widget: text, images, buttons, layouts, switches and a ListView that builds a row per
// adapter position and rebuilds on NotifyDataSetChanged.
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public enum Orientation { Horizontal = 0, Vertical = 1 }

    public enum AutoSizeTextType { None, Uniform }

    public class TextView : View
    {
        public string Text { get; set; } = "";
        public Color TextColor { get; private set; }
        public Typeface Typeface { get; set; }
        public float TextSize { get; private set; }
        public GravityFlags Gravity { get; set; }
        public new Views.TextAlignment TextAlignment { get; set; }
        public PaintFlags PaintFlags { get; set; }
        public Text.JustificationMode JustificationMode { get; set; }

        public TextView(Context context) : base(context) { }
        public TextView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public TextView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }

        public void SetTextColor(Color color) => TextColor = color;
        /// <summary>
        /// Ignored here, as are auto-size, scale type, view bounds and color filter below; Android
        /// applies each to drawing.
        /// </summary>
        public void SetHintTextColor(Color color) { }
        /// <summary>
        /// The unit is ignored and the size kept as given; Android converts it, so its TextSize
        /// reads in pixels.
        /// </summary>
        public void SetTextSize(ComplexUnitType unit, float size) => TextSize = size;
        public void SetAutoSizeTextTypeWithDefaults(AutoSizeTextType type) { }
    }

    public class Button : TextView
    {
        public Button(Context context) : base(context) { Clickable = true; }
        public Button(Context context, IAttributeSet attrs) : base(context, attrs) { Clickable = true; }
        public Button(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { Clickable = true; }
    }

    public class CompoundButton : Button
    {
        public class CheckedChangeEventArgs : EventArgs
        {
            public bool IsChecked { get; }
            public CheckedChangeEventArgs(bool isChecked) { IsChecked = isChecked; }
        }

        private bool IsChecked;
        public event EventHandler<CheckedChangeEventArgs> CheckedChange;

        public CompoundButton(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public bool Checked
        {
            get => IsChecked;
            set
            {
                if (IsChecked == value) return;
                IsChecked = value;
                CheckedChange?.Invoke(this, new CheckedChangeEventArgs(value));
            }
        }

        public override bool PerformClick()
        {
            Checked = !Checked;
            base.PerformClick();
            return true;
        }
    }

    public class Switch : CompoundButton
    {
        public Switch(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class ImageView : View
    {
        public enum ScaleType { Center, CenterCrop, FitCenter, FitXy }

        public Drawable Drawable { get; private set; }

        public ImageView(Context context) : base(context) { }
        public ImageView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public ImageView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }

        public void SetImageDrawable(Drawable drawable) => Drawable = drawable;
        public void SetImageBitmap(Bitmap bitmap) => Drawable = new BitmapDrawable(null, bitmap);
        public void SetScaleType(ScaleType scaleType) { }
        public void SetAdjustViewBounds(bool adjustViewBounds) { }
        public void SetColorFilter(Color color) { }
    }

    public class ImageButton : ImageView
    {
        public ImageButton(Context context) : base(context) { Clickable = true; }
        public ImageButton(Context context, IAttributeSet attrs) : base(context, attrs) { Clickable = true; }
        public ImageButton(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { Clickable = true; }
    }

    public class LinearLayout : ViewGroup
    {
        public Orientation Orientation { get; set; }

        public LinearLayout(Context context) : base(context) { }
        public LinearLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public LinearLayout(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }
    }

    public class RelativeLayout : ViewGroup
    {
        public RelativeLayout(Context context) : base(context) { }
        public RelativeLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public RelativeLayout(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }
    }

    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class ScrollView : FrameLayout
    {
        public ScrollView(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class ProgressBar : View
    {
        public ColorStateList IndeterminateTintList { get; set; }
        public ProgressBar(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public abstract class BaseAdapter : Java.Lang.Object
    {
        internal event Action Changed;
        public abstract int Count { get; }
        public abstract long GetItemId(int position);
        public abstract View GetView(int position, View convertView, ViewGroup parent);
        public void NotifyDataSetChanged() => Changed?.Invoke();
    }

    public abstract class BaseAdapter<T> : BaseAdapter
    {
        public abstract T this[int position] { get; }
    }

    public class ListView : ViewGroup
    {
        private BaseAdapter CurrentAdapter;

        public ListView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public BaseAdapter Adapter
        {
            get => CurrentAdapter;
            set
            {
                if (CurrentAdapter != null) CurrentAdapter.Changed -= Rebuild;
                CurrentAdapter = value;
                if (value != null) value.Changed += Rebuild;
                Rebuild();
            }
        }

        private void Rebuild()
        {
            RemoveAllViews();
            // Each position gets a new row with no convertView, all at once; Android's ListView
            // makes only visible rows and passes recycled ones as convertView.
            for (var position = 0; position < (CurrentAdapter?.Count ?? 0); position++)
                AddView(CurrentAdapter.GetView(position, null, this));
        }
    }
}

namespace Android.Text
{
    public enum JustificationMode { None, InterWord }
}
