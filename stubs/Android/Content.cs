// Stand-in for Android.Content (+ .Res, .PM): a context opens the app's assets from its Assets/ folder
// and reads its package info from AndroidManifest.xml.
using System.Xml.Linq;
using Android.App;

namespace Android.Content
{
    public abstract class Context : Java.Lang.Object
    {
        public const string VibratorService = "vibrator";

        public Res.AssetManager Assets { get; } = new Res.AssetManager();
        public Res.Resources Resources { get; } = new Res.Resources();
        public PM.PackageManager PackageManager { get; } = new PM.PackageManager();
        public string PackageName => PM.PackageManager.Manifest.Attribute("package")?.Value;
        public virtual Context ApplicationContext => Application.Current;

        /// <summary>
        /// Only the vibrator name gives a service here; Android returns its other system services
        /// too, where this gives null.
        /// </summary>
        public object GetSystemService(string name) => name == VibratorService ? new OS.Vibrator() : null;

        public void StartActivity(Intent intent) => Host.StartActivity(intent);

        public void StartActivity(Type type) => StartActivity(new Intent(this, type));
    }

    public class ContextWrapper : Context { }

    public class Intent : Java.Lang.Object
    {
        public Type ComponentType { get; }
        private readonly Dictionary<string, string> Extras = new();

        public Intent(Context context, Type type)
        {
            ComponentType = type;
        }

        public Intent PutExtra(string name, string value)
        {
            Extras[name] = value;
            return this;
        }

        public string GetStringExtra(string name) => Extras.TryGetValue(name, out var value) ? value : null;
    }
}

namespace Android.Content.Res
{
    public class AssetManager : Java.Lang.Object
    {
        /// <summary>Opens Assets/path of the app; a missing asset throws, as on Android.</summary>
        public Stream Open(string path) => File.OpenRead(Path.Combine(Host.AppDirectory, "Assets", path));
    }

    public class Resources : Java.Lang.Object { }

    public class ColorStateList : Java.Lang.Object
    {
        /// <summary>
        /// States and colors are dropped; the list keeps no color.
        /// </summary>
        public ColorStateList(int[][] states, int[] colors) { }
    }
}

namespace Android.Content.PM
{
    public enum ScreenOrientation { Unspecified, Portrait }

    public class PackageInfo : Java.Lang.Object
    {
        public string VersionName { get; set; }
        public int VersionCode { get; set; }
        public long LongVersionCode { get; set; }
    }

    public class PackageManager : Java.Lang.Object
    {
        private static readonly XNamespace AndroidNs = "http://schemas.android.com/apk/res/android";

        internal static XElement Manifest => XDocument.Load(Path.Combine(Host.AppDirectory, "AndroidManifest.xml")).Root;

        public PackageInfo GetPackageInfo(string packageName, int flags)
        {
            var manifest = Manifest;
            // An unknown package throws InvalidOperationException here, where Android throws
            // PackageManager.NameNotFoundException; flags are ignored.
            if (manifest.Attribute("package")?.Value != packageName)
                throw new InvalidOperationException("NameNotFoundException: " + packageName);
            var code = long.Parse(manifest.Attribute(AndroidNs + "versionCode")?.Value ?? "0");
            return new PackageInfo { VersionName = manifest.Attribute(AndroidNs + "versionName")?.Value, VersionCode = (int)code, LongVersionCode = code };
        }
    }
}
