// Stand-in for Google Play services maps (Android.Gms.Maps*): a MapView whose GoogleMap holds its markers
// (title, position, icon) and its map type; as on Android, its map is ready only once the activity has passed its
// OnCreate on to the view. Nothing is drawn.
using Android.Content;
using Android.Gms.Maps.Model;
using Android.Graphics;
using Android.Util;
using Android.Widget;

namespace Android.Gms.Maps
{
    public interface IOnMapReadyCallback
    {
        void OnMapReady(GoogleMap map);
    }

    public class GoogleMap : Java.Lang.Object
    {
        public const int MapTypeNormal = 1;
        public const int MapTypeSatellite = 2;

        public int MapType { get; set; } = MapTypeNormal;
        public List<Marker> Markers { get; } = new();

        public Marker AddMarker(MarkerOptions options)
        {
            var marker = new Marker(options);
            Markers.Add(marker);
            return marker;
        }

        public void Clear() => Markers.Clear();
    }

    public class MapView : FrameLayout
    {
        public GoogleMap Map { get; } = new GoogleMap();

        private readonly List<IOnMapReadyCallback> Waiting = new();
        private bool Created;

        public MapView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        /// <summary>Hands the map to the callback once the view is created, later on the UI thread as Android does.</summary>
        public void GetMapAsync(IOnMapReadyCallback callback)
        {
            Waiting.Add(callback);
            if (Created) Ready();
        }

        public void OnCreate(OS.Bundle savedInstanceState)
        {
            Created = true;
            Ready();
        }

        private void Ready()
        {
            foreach (var callback in Waiting) App.Host.Post(() => callback.OnMapReady(Map));
            Waiting.Clear();
        }

        public void OnResume() { }
        public void OnPause() { }
        public void OnDestroy() { }
    }
}

namespace Android.Gms.Maps.Model
{
    public class LatLng : Java.Lang.Object
    {
        public double Latitude { get; }
        public double Longitude { get; }
        public LatLng(double latitude, double longitude) { Latitude = latitude; Longitude = longitude; }
        /// <summary>
        /// Android's LatLng prints as lat/lng: (latitude,longitude); this stub leaves out the
        /// prefix and adds a space after the comma.
        /// </summary>
        public override string ToString() => FormattableString.Invariant($"({Latitude}, {Longitude})");
    }

    public class MarkerOptions : Java.Lang.Object
    {
        public LatLng Position { get; private set; }
        public string Title { get; private set; }
        public BitmapDescriptor Icon { get; private set; }
        public MarkerOptions SetPosition(LatLng position) { Position = position; return this; }
        public MarkerOptions SetTitle(string title) { Title = title; return this; }
        public MarkerOptions SetIcon(BitmapDescriptor icon) { Icon = icon; return this; }
    }

    public class Marker : Java.Lang.Object
    {
        public LatLng Position { get; }
        public string Title { get; }
        public BitmapDescriptor Icon { get; }
        internal Marker(MarkerOptions options) { Position = options.Position; Title = options.Title; Icon = options.Icon; }
    }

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
