/*
 * Map page that shows place markers on a Google map, with a map type button and legend and filter
 * panels. StartActivityWithPlace stores the place in a static field, and OnCreate reads it to pick
 * the controller. Once the map is ready, the controller loads cached data and then fresh data and
 * calls back the Update, Show and Hide methods, each of which moves its work to the UI thread.
 */
using Android.App;
using Android.Content;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.OS;
using Android.Views;
using Android.Widget;
using PriveNo.Droid.Activities;
using PriveNo.Droid.Adapters;
using PriveNo.Droid.Views;
using PriveNo.Shared.Controllers;
using PriveNo.Shared.Models;
using PriveNo.Shared.Theme;
using PriveNo.Shared.Theme.Pages;

namespace SolvoRio.Droid
{
	[Activity(Label = "MapActivity")]
	public class MapActivity : TopBarActivity, IMapPlatformController, IOnMapReadyCallback
	{
		/// <summary>
		/// Static because the place passes from the starting activity to OnCreate without going
		/// into the Intent. It stays set until the next call to StartActivityWithPlace.
		/// </summary>
		private static IPlace Place { get; set; }
		private MapController Controller;
		private GoogleMap Map;
		private MapView MapView;
		private LFButton MapTypeButton;
		private ListView LegendList;
		private ListView FilterList;

		/// <summary>The map of every place, or of this place alone.</summary>
		public static void StartActivityWithPlace(Activity parentActivity, IPlace place)
		{
			Place = place;
			parentActivity.StartActivity(new Intent(parentActivity, typeof(MapActivity)));
		}

		protected override int GetLayoutId() => Resource.Layout.MapActivityLayout;
		protected override int GetTopBarId() => Resource.Id.mapTopBar;
		protected override int GetFooterId() => Resource.Id.mapFooterView;
		protected override ITopBarPageTheme GetTopBarPageTheme() => Controller.GetTheme();

		protected override void OnCreate(Bundle savedInstanceState)
		{
			// Built before base.OnCreate so that GetTopBarPageTheme has a controller to read.
			Controller = Place == null ? new MapController(this) : new MapController(this, Place);
			base.OnCreate(savedInstanceState);

			var theme = Controller.GetTheme();
			MapTypeButton = FindViewById<LFButton>(Resource.Id.mapTypeButton);
			MapTypeButton.SetTheme(theme.MapTypeButton);
			FindViewById<LFButton>(Resource.Id.mapLegendButton).SetTheme(theme.LegendButton);
			FindViewById<LFButton>(Resource.Id.mapFilterButton).SetTheme(theme.FilterButton);
			LegendList = FindViewById<ListView>(Resource.Id.mapLegendList);
			FilterList = FindViewById<ListView>(Resource.Id.mapFilterList);
			MapView = FindViewById<MapView>(Resource.Id.mapView);
			// MapView needs its lifecycle forwarded by hand: OnCreate here, then OnResume, OnPause
			// and OnDestroy below.
			MapView.OnCreate(savedInstanceState);
			// OnMapReady receives the GoogleMap later, and Map stays null until then.
			MapView.GetMapAsync(this);
		}

		protected override void OnResume()
		{
			base.OnResume();
			MapView.OnResume();
		}

		protected override void OnPause()
		{
			// The map view pauses before the activity, the reverse of the order in OnResume.
			MapView.OnPause();
			base.OnPause();
		}

		protected override void OnDestroy()
		{
			MapView.OnDestroy();
			base.OnDestroy();
		}

		public void OnMapReady(GoogleMap map)
		{
			Map = map;
			// Loading waits for the map because UpdateMap draws on Map.
			Controller.LoadCachedMap();
			Controller.LoadMap();
		}

		public void UpdateMap(List<IPlace> places)
		{
			RunOnUiThread(() =>
			{
				// Clear removes the old markers so each update shows only the given places.
				Map.Clear();
				foreach (var place in places)
				{
					// Each place gets a marker at its coordinate, titled with its name, with a pin
					// icon from MapPinBitmap.
					Map.AddMarker(new MarkerOptions()
						.SetPosition(new LatLng(place.Coordinate.Latitude, place.Coordinate.Longitude))
						.SetTitle(place.Name)
						.SetIcon(MapPinBitmap.CreateBitmapDescriptor(place)));
				}
			});
		}

		public void SetMapTypeToStandard() => RunOnUiThread(() => Map.MapType = GoogleMap.MapTypeNormal);

		public void SetMapTypeToSatellite() => RunOnUiThread(() => Map.MapType = GoogleMap.MapTypeSatellite);

		public void UpdateMapTypeButton(ILFString buttonType) => RunOnUiThread(() => MapTypeButton.SetTitle(buttonType));

		public void ShowFilterPanel() => RunOnUiThread(() => FilterList.Visibility = ViewStates.Visible);

		public void HideFilterPanel() => RunOnUiThread(() => FilterList.Visibility = ViewStates.Gone);

		public void UpdateFilterPanelContent(Dictionary<ePlaceType, bool> filterActive)
		{
			// Each update builds a new adapter and gives it Controller.FilterToggled as its
			// callback.
			RunOnUiThread(() => FilterList.Adapter = new FilterAdapter(this, filterActive, Controller.FilterToggled));
		}

		public void ShowLegendPanel() => RunOnUiThread(() => LegendList.Visibility = ViewStates.Visible);

		public void HideLegendPanel() => RunOnUiThread(() => LegendList.Visibility = ViewStates.Gone);

		public void UpdateLegendPanelContent(List<IPlace> places)
		{
			RunOnUiThread(() => LegendList.Adapter = new LegendAdapter(this, places));
		}
	}
}
