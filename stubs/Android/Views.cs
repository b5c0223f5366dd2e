// Stand-in for Android.Views: a view tree (ids, visibility, background, clicks) and a LayoutInflater that
// builds it from the real layout XML files: element name -> view class, android:id="@+id/x" -> Resource.Id.x.
using System.Reflection;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Util;

namespace Android.Views
{
    public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }

    [Flags]
    public enum GravityFlags { Left = 3, Right = 5, CenterVertical = 16, Center = 17 }

    public enum TextAlignment { Inherit, Gravity, Center }

    public enum LayerType { None, Software, Hardware }

    public enum WindowFeatures { ActionBar = 8 }

    public class Window : Java.Lang.Object
    {
        public Drawable Background { get; private set; }
        /// <summary>
        /// Always true and never throws; Android throws when a feature is requested after the
        /// content view is set.
        /// </summary>
        public bool RequestFeature(WindowFeatures feature) => true;
        public void SetBackgroundDrawable(Drawable drawable) => Background = drawable;
    }

    public class View : Java.Lang.Object
    {
        public Context Context { get; }
        /// <summary>
        /// A view without an id has 0 here; on Android it has View.NO_ID, which is -1.
        /// </summary>
        public int Id { get; set; }
        public ViewStates Visibility { get; set; }
        public ViewGroup Parent { get; internal set; }
        public Drawable Background { get; set; }
        public int MeasuredWidth { get; private set; }
        public int MeasuredHeight { get; private set; }
        public bool Clickable { get; set; }
        private EventHandler ClickHandlers;

        public View(Context context) { Context = context; }
        public View(Context context, IAttributeSet attrs) : this(context) { }
        public View(Context context, IAttributeSet attrs, int defStyleAttr) : this(context) { }
        public View(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : this(context) { }

        public event EventHandler Click
        {
            add { ClickHandlers += value; Clickable = true; }
            remove { ClickHandlers -= value; }
        }

        public virtual bool PerformClick()
        {
            ClickHandlers?.Invoke(this, EventArgs.Empty);
            return ClickHandlers != null;
        }

        public void SetBackgroundColor(Color color) => Background = new ColorDrawable(color);
        public void SetPadding(int left, int top, int right, int bottom) { }
        public void SetLayerType(LayerType layerType, Paint paint) { }
        public void Invalidate() { }
        public void RequestLayout() { }

        public void Measure(int widthMeasureSpec, int heightMeasureSpec) => OnMeasure(widthMeasureSpec, heightMeasureSpec);
        /// <summary>
        /// Empty, so a view that does not override it stays measured at 0 by 0, unlike Android's
        /// default.
        /// </summary>
        protected virtual void OnMeasure(int widthMeasureSpec, int heightMeasureSpec) { }
        protected void SetMeasuredDimension(int width, int height) { MeasuredWidth = width; MeasuredHeight = height; }

        public virtual View FindViewById(int id) => Id == id ? this : null;
        public T FindViewById<T>(int id) where T : View => (T)FindViewById(id);
    }

    public class ViewGroup : View
    {
        public List<View> Children { get; } = new();

        public ViewGroup(Context context) : base(context) { }
        public ViewGroup(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public ViewGroup(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }

        public void AddView(View child)
        {
            // No check that the child already has a parent; Android throws IllegalStateException
            // in that case.
            child.Parent = this;
            Children.Add(child);
        }

        public void RemoveAllViews()
        {
            foreach (var child in Children) child.Parent = null;
            Children.Clear();
        }

        public override View FindViewById(int id)
        {
            if (Id == id) return this;
            foreach (var child in Children)
            {
                var found = child.FindViewById(id);
                if (found != null) return found;
            }
            return null;
        }
    }

    public class LayoutInflater : Java.Lang.Object
    {
        private static readonly XNamespace AndroidNs = "http://schemas.android.com/apk/res/android";
        private readonly Context Context;

        private LayoutInflater(Context context) { Context = context; }

        public static LayoutInflater From(Context context) => new LayoutInflater(context);
        public static LayoutInflater FromContext(Context context) => new LayoutInflater(context);

        public View Inflate(int resource, ViewGroup root) => Inflate(resource, root, root != null);

        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            var (name, resourceClass) = ResourceTable.Layout(resource);
            var xml = XDocument.Load(System.IO.Path.Combine(Host.AppDirectory, "Resources", "layout", name + ".xml")).Root;
            if (xml.Name.LocalName == "merge")
            {
                // Android allows merge only with a root and attachToRoot true, and throws
                // InflateException otherwise; here a null root fails with NullReferenceException,
                // and attachToRoot false still attaches the children.
                foreach (var child in xml.Elements()) root.AddView(Create(child, resourceClass));
                return root;
            }
            var view = Create(xml, resourceClass);
            if (root != null && attachToRoot)
            {
                root.AddView(view);
                return root;
            }
            return view;
        }

        private View Create(XElement element, Type resourceClass)
        {
            var attributes = element.Attributes().ToDictionary(a => a.Name.LocalName, a => a.Value);
            // An include element is looked up as a view class and fails, where Android inflates
            // the named layout in its place.
            var type = ResourceTable.ViewType(element.Name.LocalName);
            var view = (View)Activator.CreateInstance(type, Context, new AttributeSet());
            if (attributes.TryGetValue("id", out var id))
                view.Id = ResourceTable.Id(id.Substring(id.IndexOf('/') + 1), resourceClass);
            if (attributes.TryGetValue("visibility", out var visibility))
                view.Visibility = Enum.Parse<ViewStates>(visibility, true);
            if (view is Widget.TextView textView && attributes.TryGetValue("text", out var text))
                textView.Text = text;
            if (view is Widget.LinearLayout linear && attributes.TryGetValue("orientation", out var orientation))
                linear.Orientation = Enum.Parse<Widget.Orientation>(orientation, true);
            foreach (var child in element.Elements())
                ((ViewGroup)view).AddView(Create(child, resourceClass));
            return view;
        }
    }

    /// <summary>Finds layouts, ids and view classes in the app's Resource designer classes by name, as aapt's R does.</summary>
    public static class ResourceTable
    {
        private static IEnumerable<Assembly> AppAssemblies => AppDomain.CurrentDomain.GetAssemblies()
            .Where(a => !a.IsDynamic && !a.FullName.StartsWith("System") && !a.FullName.StartsWith("Microsoft") && !a.FullName.StartsWith("xunit"));

        private static IEnumerable<Type> ResourceClasses(string kind) => AppAssemblies
            .SelectMany(a => { try { return a.GetTypes(); } catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null); } })
            .Where(t => t.Name == kind && t.DeclaringType?.Name == "Resource");

        private static IEnumerable<FieldInfo> Constants(Type type) => type.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.IsLiteral);

        internal static (string, Type) Layout(int resource)
        {
            foreach (var layout in ResourceClasses("Layout"))
            {
                var field = Constants(layout).FirstOrDefault(f => (int)f.GetRawConstantValue() == resource);
                if (field != null) return (field.Name, layout.DeclaringType);
            }
            throw new InvalidOperationException($"Resources$NotFoundException: layout 0x{resource:x}");
        }

        /// <summary>The id named so in the layout's own Resource class first, then in any other.</summary>
        public static int Id(string name, Type resourceClass = null)
        {
            var classes = ResourceClasses("Id").OrderBy(t => t.DeclaringType == resourceClass ? 0 : 1);
            foreach (var ids in classes)
            {
                var field = Constants(ids).FirstOrDefault(f => f.Name == name);
                if (field != null) return (int)field.GetRawConstantValue();
            }
            throw new InvalidOperationException("Resources$NotFoundException: id " + name);
        }

        public static string IdName(int id) => id == 0 ? null : ResourceClasses("Id").SelectMany(Constants)
            .FirstOrDefault(f => (int)f.GetRawConstantValue() == id)?.Name;

        internal static Type ViewType(string name)
        {
            var candidates = name.Contains('.') ? new[] { name } : new[] { "Android.Widget." + name, "Android.Views." + name, "Android.Webkit." + name };
            foreach (var assembly in AppAssemblies)
                foreach (var candidate in candidates)
                {
                    var type = assembly.GetType(candidate, false, true);
                    if (type != null) return type;
                }
            throw new InvalidOperationException("InflateException: class " + name + " not found");
        }
    }
}
