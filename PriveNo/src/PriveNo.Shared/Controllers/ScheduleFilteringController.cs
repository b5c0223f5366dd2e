/*
 * Groups the shows of a schedule into titled sections for the schedule screens, by day, venue,
 * type, first letter, year, or free and favourite shows per day. Each public method builds a
 * string-keyed map of lists. SortDictionaryValueByDate then sorts every list by DateTime and turns
 * the map into tuples, and most methods reorder those groups. Finally ConvertTupleListToDictionary
 * wraps each key in an LFUpperString and adds the groups in the order of the tuple list.
 */
using PriveNo.Shared.Models;
using PriveNo.Shared.Theme;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PriveNo.Shared.Controllers
{
    public static class ScheduleFilteringController
    {
        /// <summary>
        /// Example: shows at Sat 20:00, Fri 21:00 and Sat 18:00 give a Fri group [21:00] and a Sat
        /// group [18:00, 20:00]. Groups are ordered by their earliest show, so Fri comes first.
        /// </summary>
        public static Dictionary<ILFString, List<IShow>> ShowListSortedByDate(ISchedule schedule)
        {
            var dateMapListShow = new Dictionary<string, List<IShow>>();
            foreach (var show in schedule)
            {
                var key = show.FormattedDateWithDayOfWeek;
                if (!dateMapListShow.ContainsKey(key))
                {
                    dateMapListShow.Add(key, new List<IShow>());
                }
                dateMapListShow[key].Add(show);
            }
            return ConvertTupleListToDictionary((SortDictionaryValueByDate(dateMapListShow)).OrderBy(key => key.Item2.First().DateTime).ToList());
        }
        public static Dictionary<ILFString, List<IShow>> ShowListSortedByPlace(ISchedule schedule)
        {
            var placeMapListShow = new Dictionary<string, List<IShow>>();
            foreach (var show in schedule)
            {
                var key = show.Scene.ToString();
                if (!placeMapListShow.ContainsKey(key))
                {
                    placeMapListShow.Add(key, new List<IShow>());
                }
                placeMapListShow[key].Add(show);
            }
            // Venue groups are ordered by their earliest show, not by venue name; the type
            // grouping below does the same.
            return ConvertTupleListToDictionary((SortDictionaryValueByDate(placeMapListShow)).OrderBy(key => key.Item2.First().DateTime).ToList());
        }
        public static Dictionary<ILFString, List<IShow>> ShowListSortedByType(ISchedule schedule)
        {
            var typeMapListShow = new Dictionary<string, List<IShow>>();
            foreach (var show in schedule)
            {
                var key = show.Type.ToString();
                if (!typeMapListShow.ContainsKey(key))
                {
                    typeMapListShow.Add(key, new List<IShow>());
                }
                typeMapListShow[key].Add(show);
            }
            return ConvertTupleListToDictionary(SortDictionaryValueByDate(typeMapListShow).OrderBy(key => key.Item2.First().DateTime).ToList());
        }
        public static Dictionary<ILFString, List<IShow>> ShowListSortedByFree(ISchedule schedule)
        {
            var dateMapListShow = new Dictionary<string, List<IShow>>();
            // Shows arrive already in date order, and every distinct FormattedDate gets a key even
            // when that day has no free show. Some groups can therefore be empty. No OrderBy runs
            // on the groups here, so no First() call is made on an empty list.
            foreach (var show in schedule.GetShowOrderedByDateTime())
            {
                var key = show.FormattedDate + " - Gratuit";
                if (!dateMapListShow.ContainsKey(key))
                {
                    dateMapListShow.Add(key, new List<IShow>());
                }
                if (show.IsFree)
                {
                    dateMapListShow[key].Add(show);
                }
            }
            return ConvertTupleListToDictionary(SortDictionaryValueByDate(dateMapListShow));
        }
        public static Dictionary<ILFString, List<IShow>> ShowListSortedByFavorite(ISchedule schedule)
        {
            var dateMapListShow = new Dictionary<string, List<IShow>>();
            foreach (var show in schedule.GetShowOrderedByDateTime())
            {
                // Same scheme as the free list, with a favourites suffix, so days without
                // favourites produce empty lists.
                var key = show.FormattedDate + " - Favoris";
                if (!dateMapListShow.ContainsKey(key))
                {
                    dateMapListShow.Add(key, new List<IShow>());
                }
                if (show.IsFavorite)
                {
                    dateMapListShow[key].Add(show);
                }
            }
            var list = (SortDictionaryValueByDate(dateMapListShow));
            // Ordering by each group's first show throws as soon as any day has no favourite. The
            // catch then keeps the list in its unordered state.
            try
            {
                list = list.OrderBy(key => key.Item2.First().DateTime).ToList();
            }
            catch (Exception)
            {
                //When favorite empty
            }
            return ConvertTupleListToDictionary(list);
        }
        public static Dictionary<ILFString, List<IShow>> ShowListSortedByAlphabetic(ISchedule schedule)
        {
            var letterMapListShow = new Dictionary<string, List<IShow>>();
            foreach (var show in schedule)
            {
                // Uses the first character as it stands, so 'a' and 'A' form separate groups at
                // this point.
                var key = show.Name.First().ToString();
                if (!letterMapListShow.ContainsKey(key))
                {
                    letterMapListShow.Add(key, new List<IShow>());
                }
                letterMapListShow[key].Add(show);
            }
            // Groups are ordered by the first letter of their earliest show, which is the group's
            // own key character.
            return ConvertTupleListToDictionary(SortDictionaryValueByDate(letterMapListShow).OrderBy(key => key.Item2.First().Name.First()).ToList());
        }
        public static Dictionary<ILFString, List<IShow>> ShowListSortedByYear(ISchedule schedule)
        {
            var yearMapListShow = new Dictionary<string, List<IShow>>();
            foreach (var show in schedule)
            {
                // Ordering year groups by their earliest show makes them chronological.
                var key = show.DateTime.Year.ToString();
                if (!yearMapListShow.ContainsKey(key))
                {
                    yearMapListShow.Add(key, new List<IShow>());
                }
                yearMapListShow[key].Add(show);
            }
            return ConvertTupleListToDictionary((SortDictionaryValueByDate(yearMapListShow)).OrderBy(key => key.Item2.First().DateTime).ToList());
        }
        /// <summary>
        /// Sorts the shows inside each group by DateTime and keeps each key with its list. The
        /// groups themselves stay in the map's enumeration order until a caller reorders them.
        /// </summary>
        private static List<Tuple<string, List<IShow>>> SortDictionaryValueByDate(Dictionary<string, List<IShow>> dictionary)
        {
            var result = new List<Tuple<string, List<IShow>>>();
            foreach (var item in dictionary)
            {
                var sortedList = item.Value.OrderBy(x => x.DateTime).ToList();
                result.Add(new Tuple<string, List<IShow>>(item.Key, sortedList));
            }
            return result;
        }
        /// <summary>
        /// Wraps each string key in LFUpperString and keeps each list as it is.
        /// </summary>
        private static Dictionary<ILFString, List<IShow>> ConvertTupleListToDictionary(List<Tuple<string, List<IShow>>> tuples)
        {
            var dateMapListShow = new Dictionary<ILFString, List<IShow>>();
            foreach (var tuple in tuples)
            {
                var key = tuple.Item1;
                dateMapListShow.Add(new LFUpperString(key), tuple.Item2);
            }
            return dateMapListShow;
        }
    }
}
