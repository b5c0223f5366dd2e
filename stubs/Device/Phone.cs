// The phone, the host's part of the Android stand-in: it installs an app's assembly, starts its [Application]
// and its MainLauncher activity, then takes typed commands and shows the screen after each.
using System.Reflection;
using System.Text;
using Android.App;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Views;
using Android.Webkit;
using Android.Widget;

namespace Device;

public class Phone
{
    public static readonly TimeSpan WaitLimit = TimeSpan.FromSeconds(15);

    /// <summary>Installs the app (its folder is the assembly's), gives it HOME as its data folder, starts it.</summary>
    public static Phone Start(Assembly app, string dataFolder)
    {
        Directory.CreateDirectory(Path.Combine(dataFolder, "Documents"));
        Environment.SetEnvironmentVariable("HOME", dataFolder);
        Host.AppDirectory = Path.GetDirectoryName(app.Location);
        var types = app.GetTypes();
        var applicationType = types.Single(t => t.GetCustomAttribute<ApplicationAttribute>() != null);
        var launcher = types.Single(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
        Host.Run(() =>
        {
            Host.BackStack.Clear();
            Host.Dialogs.Clear();
            // The Application is built here by reflection through its handle constructor, and
            // OnCreate and the launcher's StartActivity are called directly. On Android the system
            // creates the Application itself and calls its OnCreate before any activity starts.
            var application = (Application)Activator.CreateInstance(applicationType, IntPtr.Zero, JniHandleOwnership.DoNotTransfer);
            application.OnCreate();
            application.StartActivity(new Intent(application, launcher));
        });
        var phone = new Phone();
        phone.Wait();
        return phone;
    }

    public bool Wait() => Host.WaitIdle(WaitLimit);

    /// <summary>Runs one typed command and answers the screen after it.</summary>
    public string Execute(string line)
    {
        var words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
        var argument = words.Length > 1 ? words[1] : "";
        switch (words.FirstOrDefault())
        {
            case "tap": Tap(argument); break;
            case "type": Type(argument); break;
            case "back": Host.Back(); break;
            case "wait": case "screen": break;
            default: return "commands: tap <id-name or text> [n], type <id-name> <text>, back, wait, screen, quit\n";
        }
        Wait();
        return Screen();
    }

    private void Tap(string argument)
    {
        var parts = argument.Split(' ');
        var target = argument;
        var n = 1;
        if (parts.Length > 1 && int.TryParse(parts[^1], out var index))
        {
            target = string.Join(' ', parts[..^1]);
            n = index;
        }
        Host.Run(() =>
        {
            var dialog = Host.Dialogs.LastOrDefault();
            if (dialog != null)
            {
                if (!dialog.Tap(target)) throw new InvalidOperationException("nothing to tap named " + target + " in the dialog");
                return;
            }
            // A tap finds its view by id name or by case-insensitive text, in layout order, and
            // takes the nth match. A real device delivers a touch at screen coordinates instead.
            var view = Visible().Where(v => Matches(v, target)).Skip(n - 1).FirstOrDefault()
                ?? throw new InvalidOperationException("nothing to tap named " + target);
            while (view != null && !view.Clickable) view = view.Parent;
            view?.PerformClick();
        });
    }

    private void Type(string argument)
    {
        var parts = argument.Split(' ', 2);
        Host.Run(() =>
        {
            var view = Visible().FirstOrDefault(v => ResourceTable.IdName(v.Id) == parts[0])
                ?? throw new InvalidOperationException("no field named " + parts[0]);
            ((AndroidX.AppCompat.Widget.SearchView)view).SetQuery(parts.Length > 1 ? parts[1] : "", false);
        });
    }

    private static bool Matches(View view, string target) =>
        ResourceTable.IdName(view.Id) == target || (view is TextView text && string.Equals(text.Text, target, StringComparison.OrdinalIgnoreCase));

    /// <summary>The views on screen, in the order they are laid out: the top activity's, skipping hidden ones.</summary>
    public IEnumerable<View> Visible()
    {
        IEnumerable<View> Walk(View view)
        {
            if (view == null || view.Visibility != ViewStates.Visible) yield break;
            yield return view;
            if (view is ViewGroup group)
                foreach (var child in group.Children.ToList())
                    foreach (var descendant in Walk(child)) yield return descendant;
        }
        return Walk(Host.Top?.ContentView).ToList();
    }

    public string Screen()
    {
        var screen = new StringBuilder();
        Host.Run(() =>
        {
            if (Host.Top == null)
            {
                screen.AppendLine("(the app is closed)");
                return;
            }
            screen.AppendLine("== " + Host.Top.GetType().Name);
            Describe(Host.Top.ContentView, 0, screen);
            foreach (var dialog in Host.Dialogs)
            {
                screen.AppendLine("== dialog: " + dialog.Title + (string.IsNullOrEmpty(dialog.Message) ? "" : " | " + dialog.Message));
                foreach (var item in dialog.Items) screen.AppendLine("  [" + item + "]");
                foreach (var button in dialog.Buttons) screen.AppendLine("  (" + button.Item1 + ")");
            }
        });
        if (Host.Crash != null) screen.AppendLine("!! the app crashed: " + Host.Crash);
        return screen.ToString();
    }

    private static void Describe(View view, int depth, StringBuilder screen)
    {
        if (view == null || view.Visibility != ViewStates.Visible) return;
        var line = new StringBuilder(new string(' ', depth * 2) + view.GetType().Name);
        var id = ResourceTable.IdName(view.Id);
        if (id != null) line.Append(" #" + id);
        if (view is TextView text && !string.IsNullOrEmpty(text.Text)) line.Append(" \"" + text.Text.Replace("\n", "\\n") + "\"");
        if (view is CompoundButton toggle) line.Append(toggle.Checked ? " [on]" : " [off]");
        if (view is ImageView image && image.Drawable is BitmapDrawable bitmap) line.Append(" image: " + bitmap.Description);
        if (view is WebView web && web.Url != null) line.Append(" web: " + (web.Data == null ? web.Url : Flat(web.Data)));
        if (view is Android.Gms.Maps.MapView map)
        {
            line.Append(map.Map.MapType == Android.Gms.Maps.GoogleMap.MapTypeSatellite ? " map: satellite" : " map: standard");
            foreach (var marker in map.Map.Markers) line.Append($"\n{new string(' ', depth * 2 + 2)}marker \"{marker.Title}\" {marker.Position} icon: {marker.Icon?.Bitmap?.Source}");
        }
        if (view is AndroidX.AppCompat.Widget.SearchView search) line.Append(" search: \"" + search.Query + "\" (" + search.QueryHint + ")");
        screen.AppendLine(line.ToString());
        if (view is ViewGroup group && view is not AndroidX.AppCompat.Widget.SearchView)
            foreach (var child in group.Children) Describe(child, depth + 1, screen);
    }

    private static string Flat(string text) => string.Join(' ', text.Split(new[] { ' ', '\n', '\r', '\t' }, StringSplitOptions.RemoveEmptyEntries));
}
