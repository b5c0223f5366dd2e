/*
 * Drives the map page. A Map model holds the places and returns those matching a list of enabled
 * place types. The load methods fetch places on a background task, and UpdateMap pushes the
 * filtered places to the platform map, the legend and the filter panel. The filter and legend
 * panels are kept mutually exclusive: opening one first closes the other through its toggle. A
 * controller built with a non-null place runs in single-place mode, which skips fetching, ignores
 * the user's filters and hides both panel buttons.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using PriveNo.Shared.Models;
using PriveNo.Shared.PlatformControllers;
using PriveNo.Shared.Services;
using PriveNo.Shared.Theme.App;
using PriveNo.Shared.Theme.Pages;

namespace PriveNo.Shared.Controllers
{
    public class MapController : BaseController<IMapPageTheme, IMapPlatformController>, IMapController
    {
        /// <summary>
        /// Replaced by UpdatePlaceList after each fetch and queried by PlacesForFilters in
        /// UpdateMap; the task bodies in the load methods also write to it.
        /// </summary>
        Map Map = new Map();

        bool FilterPanelIsOpen { get; set; }
        bool LegendPanelIsOpen { get; set; }

        /// <summary>
        /// Set only by the place constructor, and only when that place is non-null; it then stays
        /// true for the controller's lifetime.
        /// </summary>
        public Boolean ShouldDisplayOnePlaceOnly { get; }

        public override string PageId => "Map";

        public MapController(IMapPlatformController platformController) : base(platformController)
        {
            
        }

        /// <summary>
        /// With a null place this behaves like the one-argument constructor, and the map stays
        /// empty until a load.
        /// </summary>
        public MapController(IMapPlatformController platformController, IPlace place) : base(platformController)
        {
            if (place != null)
            {
                ShouldDisplayOnePlaceOnly = true;
                Map.UpdatePlaceList(new List<IPlace>() { place });
            }
        }

        public override IMapPageTheme GetTheme()
        {
            var theme = new MapPageTheme(MapTypeButtonToggled, LegendButtonPressed, FilterButtonPressed);
            // In single-place mode both panel buttons are hidden, so neither panel can be opened
            // from this theme.
            if (ShouldDisplayOnePlaceOnly)
            {
                theme.LegendButton.SetHidden(true);
                theme.FilterButton.SetHidden(true);
            }
            return theme;
        }

        public void LoadCachedMap()
        {
            // Single-place mode skips the fetch so that the one place given at construction is not
            // replaced by the cached list.
            if (!ShouldDisplayOnePlaceOnly)
            {
                Task.Run(() => {
                    var placeList = PriveNo.Instance.ServiceFactory.PlacesFetcher().FetchCache();
                    Map.UpdatePlaceList(placeList);
                    UpdateMap();
                });
            }
            
            // Runs at once with whatever Map already holds, before the task finishes; the task
            // calls UpdateMap again after the cache is read.
            UpdateMap();
        }

        public void LoadMap()
        {
            if (!ShouldDisplayOnePlaceOnly)
            {
                Task.Run(async () => {
                    // The force flag is false here, as in NewsController.LoadNewsList; the update
                    // at the end of LoadMap again runs before this fetch completes.
                    var placeList = await PriveNo.Instance.ServiceFactory.PlacesFetcher().Fetch(false);
                    Map.UpdatePlaceList(placeList);
                    UpdateMap();
                });
            }
            UpdateMap();
        }

        public void MapTypeButtonToggled()
        {
            // Only Satellite switches to Standard; any other value switches to Satellite. The new
            // type is then saved in settings and the button title is taken from the app theme
            // dictionary.
            if (Map.Type == eMapType.Satellite)
            {
                Map.Type = eMapType.Standard;
                PlatformController.SetMapTypeToStandard();
            } else {
                Map.Type = eMapType.Satellite;
                PlatformController.SetMapTypeToSatellite();
            }
            PriveNo.Instance.Settings.MapType = Map.Type;
            PlatformController.UpdateMapTypeButton(PriveNo.Instance.Configuration.AppTheme.Dictionary.GetTitleForMapType(Map.Type));
        }

        protected void FilterButtonPressed()
        {
            // Because the panels are kept exclusive, the filter panel is closed at this point, so
            // LegendButtonPressed only hides the legend and does not call back here.
            if (LegendPanelIsOpen)
            {
                LegendButtonPressed();
            }
            FilterPanelIsOpen = !FilterPanelIsOpen;
            if (FilterPanelIsOpen)
            {
                PlatformController.ShowFilterPanel();
            }
            else
            {
                PlatformController.HideFilterPanel();
            }
        }

        public void FilterToggled(ePlaceType type)
        {
            // Flips the in-memory flag. The LFSettings constructor adds every ePlaceType key, so
            // the indexer finds the type.
            PriveNo.Instance.Settings.MapFilterEnable[type] = !PriveNo.Instance.Settings.MapFilterEnable[type];
            UpdateFilterPanelContent();
            UpdateMap();
        }

        private void UpdateFilterPanelContent()
        {
            var allPlaceFilters = PriveNo.Instance.Settings.MapFilterEnable; // Dictionary<ePlaceType, bool>
            var filtersAvailable = Map.FiltersAvailable();
            // A copy is used so that dropping keys does not change the settings dictionary. For
            // example, if Map offers only Scene, every other key is removed and the panel lists
            // just Scene with its current on/off value.
            var filteredPlaceFilters = new Dictionary<ePlaceType, bool>(allPlaceFilters);
            // ToList takes a snapshot of the keys, because removing entries while enumerating Keys
            // would throw InvalidOperationException.
            foreach (ePlaceType type in filteredPlaceFilters.Keys.Where(k => !filtersAvailable.Contains(k)).ToList())
            {
                filteredPlaceFilters.Remove(type);
            }
            PlatformController.UpdateFilterPanelContent(filteredPlaceFilters);
        }

        public bool FilterPanelIsOpened()
        {
            return FilterPanelIsOpen;
        }

        protected void LegendButtonPressed()
        {
            // This mirrors FilterButtonPressed: the legend is closed at this point, so that call
            // only hides the filter panel.
            if (FilterPanelIsOpen) {
                FilterButtonPressed();
            }
            LegendPanelIsOpen = !LegendPanelIsOpen;
            if (LegendPanelIsOpen)
            {
                PlatformController.ShowLegendPanel();
            }
            else
            {
                PlatformController.HideLegendPanel();
            }
        }

        public bool LegendPanelIsOpened() {
            return LegendPanelIsOpen;
        }

        void UpdateMap()
        {
            var enabledFilters = new List<ePlaceType>();
            // The enabled list holds every type whose flag is true. In single-place mode the
            // settings are ignored and only Scene is requested.
            if (!ShouldDisplayOnePlaceOnly)
            {
                foreach (KeyValuePair<ePlaceType,bool> placeFilter in PriveNo.Instance.Settings.MapFilterEnable)
                {
                    if (placeFilter.Value)
                    {
                        enabledFilters.Add(placeFilter.Key);
                    }
                }
            }
            else
            {
                enabledFilters.Add(ePlaceType.Scene);
            }
            var enabledPlaces = Map.PlacesForFilters(enabledFilters);
            // The map and the legend receive the same filtered list, and then the filter panel is
            // rebuilt from Map's available filters.
            PlatformController.UpdateMap(enabledPlaces);
            PlatformController.UpdateLegendPanelContent(enabledPlaces);
            UpdateFilterPanelContent();
        }
    }
}
