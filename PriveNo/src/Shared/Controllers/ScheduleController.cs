/*
 * Controls the schedule list page. Loads replace the schedule on a new thread and then call
 * DispatchScheduleUpdatedEvent. That method groups the shows according to the persisted
 * ScheduleFilter setting and passes the resulting table model to the platform. The schedule is
 * kept in a static property shared by every instance, and each assignment also stores a copy in
 * OriginalSchedule, which search filters from. The sorting alert's buttons save a new filter,
 * redispatch the list and dismiss the alert.
 */
using PriveNo.Shared.Models;
using PriveNo.Shared.Models.TableView;
using PriveNo.Shared.PlatformControllers;
using PriveNo.Shared.Theme;
using PriveNo.Shared.Theme.App;
using PriveNo.Shared.Theme.Pages;
using PriveNo.Shared.Theme.Widgets;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace PriveNo.Shared.Controllers
{
    public abstract class ScheduleController : BaseController<ITablePageTheme, ISchedulePlatformController>
    {
        /// <summary>
        /// Static, so every ScheduleController instance and subclass reads and replaces the same
        /// schedule; OriginalSchedule is kept per instance.
        /// </summary>
        private static ISchedule _Schedule { get; set; } = new Schedule();
        /// <summary>
        /// Every assignment also takes a copy of the new value as the search baseline.
        /// </summary>
        private ISchedule Schedule { get { return _Schedule; } set { _Schedule = value; OriginalSchedule = value.Copy(); } }
        private ISchedule OriginalSchedule = new Schedule();

        public override string PageId => "Schedule";

        public ScheduleController(ISchedulePlatformController platformController) : base(platformController)
        {
            
        }

        protected abstract ISchedule GetCachedSchedule();

        public void LoadCachedSchedule()
        {
            var thread = new Thread(() => {
                // Runs on a new thread, so ScheduleUpdated is called from that thread rather than
                // the caller's.
                Schedule = GetCachedSchedule();
                DispatchScheduleUpdatedEvent();
            });
            thread.Start();
        }

        protected abstract Task<ISchedule> GetRemoteSchedule(bool force);

        public void LoadSchedule()
        {
            LoadAndDispatchSchedule(false);
        }

        public void ForceLoadSchedule()
        {
            LoadAndDispatchSchedule(true);
        }

        private void LoadAndDispatchSchedule(bool force)
        {
            // The async lambda becomes a void-returning ThreadStart. The thread ends at the first
            // await, and the assignment and dispatch run as a continuation outside that thread.
            var thread = new Thread(async () => {
                Schedule = await GetRemoteSchedule(force);
                DispatchScheduleUpdatedEvent();
            });
            thread.Start();
        }

        protected abstract LFTableModel GetTableViewModel(Dictionary<ILFString, List<IShow>> model, Action<IShow> showSelected, Action<IShow> toggleFavorite);

        private void DispatchScheduleUpdatedEvent()
        {
            if (Schedule != null)
            {
                // The setting is read from persistence on every dispatch. Date and any unlisted
                // value share the default branch, so an unrecognised stored number sorts by date.
                ScheduleFilterType filter = LFSettings.Instance.ScheduleFilter;
                switch (filter)
                {
                    case ScheduleFilterType.Date:
                    default:
                        PlatformController.ScheduleUpdated(GetTableViewModel(ScheduleFilteringController.ShowListSortedByDate(Schedule), ShowSelected, ToggleFavorite));
                        break;
                    // The sorting alert offers only Date, Alphabetic, Place, Free and Favorite, so
                    // the Type and Year branches are reached only when the setting is stored
                    // elsewhere.
                    case ScheduleFilterType.Type:
                        PlatformController.ScheduleUpdated(GetTableViewModel(ScheduleFilteringController.ShowListSortedByType(Schedule), ShowSelected, ToggleFavorite));
                        break;
                    case ScheduleFilterType.Place:
                        PlatformController.ScheduleUpdated(GetTableViewModel(ScheduleFilteringController.ShowListSortedByPlace(Schedule), ShowSelected, ToggleFavorite));
                        break;
                    case ScheduleFilterType.Free:
                        PlatformController.ScheduleUpdated(GetTableViewModel(ScheduleFilteringController.ShowListSortedByFree(Schedule), ShowSelected, ToggleFavorite));
                        break;
                    case ScheduleFilterType.Favorite:
                        PlatformController.ScheduleUpdated(GetTableViewModel(ScheduleFilteringController.ShowListSortedByFavorite(Schedule), ShowSelected, ToggleFavorite));
                        break;
                    case ScheduleFilterType.Alphabetic:
                        PlatformController.ScheduleUpdated(GetTableViewModel(ScheduleFilteringController.ShowListSortedByAlphabetic(Schedule), ShowSelected, ToggleFavorite));
                        break;
                    case ScheduleFilterType.Year:
                        PlatformController.ScheduleUpdated(GetTableViewModel(ScheduleFilteringController.ShowListSortedByYear(Schedule), ShowSelected, ToggleFavorite));
                        break;
                }
            }
        }

        public bool ShouldScrollToTodayPosition()
        {
            // Only the date grouping is meant to be scrolled to today's position.
            return LFSettings.Instance.ScheduleFilter == ScheduleFilterType.Date;
        }

        public void ShowSelected(IShow show)
        {
            PlatformController.NavigateToShowDetail(show);
        }

        void ToggleFavorite(IShow show)
        {
            // The list is redispatched so that the table shows the new favorite state; under
            // Favorite sorting the grouping changes as well.
            Schedule.ToggleFavorite(show);
            DispatchScheduleUpdatedEvent();
        }


        public void SortingButtonPressed()
        {
            LFString title = new LFString("Filtrer par");
            LFString cancel = new LFString("Annuler");
            // Each tuple pairs a button label with the setter it runs when pressed.
            Tuple<ILFString, Action>[] buttons =
            {
                 new Tuple<ILFString, Action>(new LFString("Date"), SetFilterTypeToDate),
                 new Tuple<ILFString, Action>(new LFString("Alphabétique"), SetFilterTypeToAlphabetic),
                 new Tuple<ILFString, Action>(new LFString("Lieu"), SetFilterTypeToPlace),
                 new Tuple<ILFString, Action>(new LFString("Gratuit"), SetFilterTypeToFree),
                 new Tuple<ILFString, Action>(new LFString("Favoris"), SetFilterTypeToFavorite)
            };
            var model = new AlertControllerTheme(title, cancel, buttons);
            PlatformController.ShowFilterAlertController(model);
        }

        private void SetFilterTypeToDate()
        {
            // Each setter follows the same order: persist the filter, rebuild the table with it,
            // then dismiss the alert.
            LFSettings.Instance.ScheduleFilter = ScheduleFilterType.Date;
            DispatchScheduleUpdatedEvent();
            PlatformController.DismissFilterAlertController();
        }

        private void SetFilterTypeToType()
        {
            LFSettings.Instance.ScheduleFilter = ScheduleFilterType.Type;
            DispatchScheduleUpdatedEvent();
            PlatformController.DismissFilterAlertController();
        }
        
        private void SetFilterTypeToPlace()
        {
            LFSettings.Instance.ScheduleFilter = ScheduleFilterType.Place;
            DispatchScheduleUpdatedEvent();
            PlatformController.DismissFilterAlertController();
        }

        private void SetFilterTypeToFree()
        {
            LFSettings.Instance.ScheduleFilter = ScheduleFilterType.Free;
            DispatchScheduleUpdatedEvent();
            PlatformController.DismissFilterAlertController();
        }

        private void SetFilterTypeToFavorite()
        {
            LFSettings.Instance.ScheduleFilter = ScheduleFilterType.Favorite;
            DispatchScheduleUpdatedEvent();
            PlatformController.DismissFilterAlertController();
        }

        private void SetFilterTypeToAlphabetic()
        {
            LFSettings.Instance.ScheduleFilter = ScheduleFilterType.Alphabetic;
            DispatchScheduleUpdatedEvent();
            PlatformController.DismissFilterAlertController();
        }

        public void SearchBarTextChanged(string searchText)
        {
            // The setter takes its OriginalSchedule snapshot at this assignment, before RemoveAll
            // runs, so the next search starts from the loaded schedule rather than from this
            // result.
            Schedule = OriginalSchedule.Copy();
            Schedule.Shows.RemoveAll(show => !ShowIsRelatedToSearch(show, searchText));
            DispatchScheduleUpdatedEvent();
        }

        protected virtual bool ShowIsRelatedToSearch(IShow show, string searchText)
        {
            // Null or empty text matches every show, so clearing the search restores the full
            // list.
            if (String.IsNullOrEmpty(searchText))
                return true;

            LFString title = new LFString(show.Name);
            LFString scene = new LFString(show.Scene);
            // The match is case-insensitive on the name or the scene; for example, "jazz" keeps a
            // show named "Jazz Night" or one whose scene contains "JAZZ".
            return title.ContainsIgnoreCase(searchText) || scene.ContainsIgnoreCase(searchText);
        }
    }
}
