// Stand-in for Google Play services maps (Android.Gms.Maps.Model): a marker icon made from a bitmap.
using Android.Graphics;

namespace Android.Gms.Maps.Model
{
    public class BitmapDescriptor : Java.Lang.Object
    {
        public Bitmap Bitmap { get; }
        internal BitmapDescriptor(Bitmap bitmap) { Bitmap = bitmap; }
    }

    public static class BitmapDescriptorFactory
    {
        public static BitmapDescriptor FromBitmap(Bitmap bitmap) => new BitmapDescriptor(bitmap);
    }
}
