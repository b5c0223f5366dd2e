/*
 * Specializes the base schedule controller for this app. It gives the page theme back, sort and
 * search callbacks, reads cached or remote schedules through the schedule fetcher, and turns a
 * day-keyed show dictionary into table sections. Each non-empty day becomes one section whose
 * header is the upper-cased day name and whose rows are AppShowCellModel instances built from
 * AppShow data. Selection and favourite toggling are passed down as callbacks, so the cell models
 * only invoke them and never change show state themselves.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SolvoRio.Shared.Models;
using SolvoRio.Shared.Resources;
using SolvoRio.Shared.Theme.Fonts;
using PriveNo.Shared.Controllers;
using PriveNo.Shared.Models;
using PriveNo.Shared.Models.TableView;
using PriveNo.Shared.Theme;
using PriveNo.Shared.Theme.App;
using PriveNo.Shared.Theme.Pages;
using PriveNo.Shared.Theme.Widgets;

namespace SolvoRio.Shared.Pages;

public class AppScheduleController : ScheduleController
{
    public AppScheduleController(IAppSchedulePlatformController platformController) : base(platformController)
    {
    }

    public override ITablePageTheme GetTheme()
    {
        return new AppSchedulePageTheme(
            PlatformController.NavigateBack,
            SortingButtonPressed,
            SearchBarTextChanged
        );
    }

    protected override ISchedule? GetCachedSchedule()
    {
        return AppServiceFactory.Instance.ScheduleFetcher().FetchCache();
    }

    /// <summary>
    /// force is passed unchanged to ScheduleFetcher.Fetch, which forwards it to each of its three
    /// list fetches.
    /// </summary>
    protected override async Task<ISchedule?> GetRemoteSchedule(bool force)
    {
        return await AppServiceFactory.Instance.ScheduleFetcher().Fetch(force);
    }

    protected override LFTableModel GetTableViewModel(Dictionary<ILFString, List<IShow>?> model,
        Action<IShow> showSelected, Action<IShow> toggleFavorite)
    {
        return new AppScheduleTableViewModel(model, showSelected, toggleFavorite);
    }

    private class AppScheduleTableViewModel : LFTableModel
    {
        public AppScheduleTableViewModel(Dictionary<ILFString, List<IShow>?> model, Action<IShow> showSelected,
            Action<IShow> toggleFavorite)
        {
            var sections = new List<LFTableSectionModel>();
            // Days with a null or empty show list are dropped, so three days where one has no
            // shows give two sections. Section order follows the dictionary's enumeration order.
            foreach (var day in model)
                if (day.Value != null && day.Value.Count > 0)
                {
                    var title = day.Key;
                    sections.Add(new AppScheduleTableViewSectionModel(title.ToUpper(),
                        day.Value, showSelected, toggleFavorite));
                }

            Sections = sections.ToArray();
        }

        private class AppScheduleTableViewSectionModel : ScheduleTableViewSectionModel
        {
            public AppScheduleTableViewSectionModel(ILFString headerText, List<IShow> shows,
                Action<IShow> onSelection, Action<IShow> toggleFavorite) : base(headerText, shows, onSelection,
                toggleFavorite)
            {
            }

            protected override ShowCellModel GetShowCellModel(IShow show, Action<IShow> showSelected,
                Action<IShow> toggleFavorite)
            {
                return new AppShowCellModel(show, showSelected, toggleFavorite);
            }

            /// <summary>
            /// When AllShowsAreDone is set, the header colour is built from blue and 150; otherwise
            /// it is plain blue. The header text is upper-cased here as well.
            /// </summary>
            protected override HeaderCellModel GetHeaderCellModel(ILFString text)
            {
                var blue = AppColor.Blue;
                var color = AllShowsAreDone ? new LFColor(blue, 150) : blue;
                return new HeaderCellModel(new LFLabelThemeBuilder()
                    .SetText(text.ToUpper())
                    .SetTextColor(LFColor.White)
                    .SetFont(new RobotoCondensedBold(24))
                    .Build(), color);
            }
        }
    }

    public class AppShowCellModel : ShowCellModel
    {
        public override ILFLabelTheme NameTheme { get; }
        public override ILFLabelTheme DateTimeTheme { get; }
        public override ILFImageButtonTheme FavoriteButton { get; }
        public ILFRemoteImageViewTheme RemoteImage { get; }
        public override ILFLabelTheme PlaceTheme { get; }

        public AppShowCellModel(IShow show, Action<IShow> onSelection, Action<IShow> toggleFavorite) : base(show,
            onSelection)
        {
            // Only AppShow carries the artist image, place and formatted date. For any other IShow
            // the constructor returns early and leaves the themes and the favourite button unset.
            var appShow = show as AppShow;
            if (appShow == null) return;
            BackgroundColor = LFColor.White;
            RemoteImage = new LFRemoteImageViewTheme(appShow.Artist.ImageUrl!,
                LFTheme.Instance.ImageSet.ScheduleShowPlaceholder, LFImageScaleType.CenterCrop);
            NameTheme = new LFLabelThemeBuilder()
                .SetBackgroundColor(LFColor.Clear)
                .SetTextColor(AppColor.Blue)
                .SetFont(new RobotoCondensedBold(24))
                .SetTextAlignment(eTextAlignment.Center)
                .SetText(appShow.Name)
                .Build();
            DateTimeTheme = new LFLabelThemeBuilder()
                .SetBackgroundColor(LFColor.Clear)
                .SetTextColor(AppColor.Blue)
                .SetFont(new RobotoCondensedRegular(15))
                .SetTextAlignment(eTextAlignment.Center)
                .SetText(appShow.FormattedDateTime)
                .Build();
            PlaceTheme = new LFLabelThemeBuilder()
                .SetBackgroundColor(LFColor.Clear)
                .SetTextColor(AppColor.Blue)
                .SetFont(new RobotoCondensedRegular(15))
                .SetTextAlignment(eTextAlignment.Center)
                .SetText(appShow.Place.Name)
                .Build();

            // The icon reflects IsFavorite at construction. FavoriteButton is get-only, so after
            // toggleFavorite runs, a new cell model is needed before the icon can change.
            var favoriteIcon = show.IsFavorite
                ? LFTheme.Instance.ImageSet.FavoriteIconFull
                : LFTheme.Instance.ImageSet.FavoriteIconEmpty;
            FavoriteButton = new LFImageButtonTheme(() => { toggleFavorite(show); },
                new LFImageViewTheme(favoriteIcon, LFImageScaleType.Original));
        }
    }
}
