/*
 * Builds a single-section table of news cells ordered newest first.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace PriveNo.Shared.Models.TableView
{
    public class NewsTableViewModel : LFTableModel
    {
        public NewsTableViewModel(IEnumerable<INews> newsList, Action<INews> newsSelected)
        {
            // Sorts by first publication date, descending; ToList fixes the order once, and items
            // with equal dates keep their input order.
            newsList = newsList.OrderByDescending(key => key.FirstPublicationDateTime).ToList();
            List<LFTableSectionModel> sectionModels = new()
            {
                new NewsTableViewSectionModel(newsList, newsSelected)
            };
            Sections = sectionModels.ToArray();
        }

        /// <summary>
        /// Returns one tuple per dictionary entry, in enumeration order, each holding a new list
        /// sorted oldest first; the dictionary itself is left unchanged.
        /// </summary>
        protected static IList<Tuple<string, IList<INews>>> SortDictionaryValueByDate(Dictionary<string, IList<INews>> dictionary)
        {
            List<Tuple<string, IList<INews>>> list = new();
            foreach (KeyValuePair<string, IList<INews>> keyValuePair in dictionary)
            {
                list.Add(new Tuple<string, IList<INews>>(keyValuePair.Key,
                    keyValuePair.Value.OrderBy(key => key.FirstPublicationDateTime).ToList()));
            }
            return list;
        }
    }
}
