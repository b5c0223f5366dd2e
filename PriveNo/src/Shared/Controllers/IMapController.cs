/*
 * Map screen contract, split in two. IMapController takes user actions: toggling the map type,
 * toggling place-type filters, and loading the map either from cache or fresh. It also reports
 * whether the filter and legend panels are open. IMapPlatformController declares the view
 * operations: redraw the places, switch between standard and satellite maps, and show, hide or
 * refill those two panels.
 */
using PriveNo.Shared.Models;
using PriveNo.Shared.PlatformControllers;
using PriveNo.Shared.Theme.Pages;
using System.Collections.Generic;

namespace PriveNo.Shared.Controllers
{
    public interface IMapController : IBaseController<IMapPageTheme, IMapPlatformController>
    {
        void LoadCachedMap();
        void LoadMap();
        void MapTypeButtonToggled();
        void FilterToggled(ePlaceType filter);
        bool FilterPanelIsOpened();
        bool LegendPanelIsOpened();
    }

    public interface IMapPlatformController : IBasePlatformController
    {
        void UpdateMap(List<IPlace> places);
        void SetMapTypeToStandard();
        void SetMapTypeToSatellite();
        void UpdateMapTypeButton(Theme.ILFString buttonType);
        void ShowFilterPanel();
        void HideFilterPanel();
        void UpdateFilterPanelContent(Dictionary<ePlaceType, bool> filterActive);
        void ShowLegendPanel();
        void HideLegendPanel();
        void UpdateLegendPanelContent(List<IPlace> places);
    }
}
