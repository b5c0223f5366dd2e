// Stand-in for Xamarin.Android's runtime and Java interop (Android.Runtime, Java.Lang, Android.OS, Android.Util):
// plain .NET types with only the members the project calls.
using System.Text;

namespace Java.Lang
{
    public class Object : IDisposable
    {
        /// <summary>
        /// Releases nothing; Xamarin's Java.Lang.Object frees its Java peer.
        /// </summary>
        public void Dispose() { }
    }
}

namespace Android.Runtime
{
    public enum JniHandleOwnership { DoNotTransfer, TransferLocalRef }

    public static class ResourceIdManager
    {
        public static void UpdateIdValues() { }
    }
}

namespace Android
{
    public static class Resource
    {
        public static class Attribute
        {
            public const int StateEnabled = 16842910;
            public const int StateChecked = 16842912;
        }
    }
}

namespace Android.OS
{
    public class Bundle { }

    public enum BuildVersionCodes { Lollipop = 21, O = 26, Tiramisu = 33 }

    public static class Build
    {
        public static class VERSION
        {
            /// <summary>
            /// Always API 33 here, unlike a device, which reports its own level.
            /// </summary>
            public static BuildVersionCodes SdkInt => BuildVersionCodes.Tiramisu;
        }
    }

    public class VibrationEffect
    {
        public static VibrationEffect CreateOneShot(long milliseconds, int amplitude) => new VibrationEffect();
    }

    public class Vibrator : Java.Lang.Object
    {
        /// <summary>
        /// Neither overload vibrates, unlike Android's Vibrator.
        /// </summary>
        public void Vibrate(VibrationEffect effect) { }
        public void Vibrate(long milliseconds) { }
    }
}

namespace Android.Util
{
    public interface IAttributeSet { }

    public class AttributeSet : IAttributeSet { }

    public enum ComplexUnitType { Px, Dip, Sp }

    [Flags]
    public enum Base64Flags { Default = 0, NoPadding = 1 }

    public static class Base64
    {
        public static string EncodeToString(byte[] input, Base64Flags flags)
        {
            var text = Convert.ToBase64String(input);
            return flags.HasFlag(Base64Flags.NoPadding) ? text.TrimEnd('=') : text;
        }

        public static byte[] Decode(string text)
        {
            text = text.Trim();
            return Convert.FromBase64String(text.PadRight(text.Length + (4 - text.Length % 4) % 4, '='));
        }
    }
}
