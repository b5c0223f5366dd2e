/*
 * Creates one news cell per item in input order, through a virtual factory that subclasses can
 * override to supply a derived cell model.
 */
using System;
using System.Collections.Generic;

namespace PriveNo.Shared.Models.TableView
{
    public class NewsTableViewSectionModel : LFTableSectionModel
    {
        public NewsTableViewSectionModel(IEnumerable<INews> newsList, Action<INews> onSelection)
        {
            List<CellModel> cellModels = new();
            foreach (INews news in newsList)
            {
                cellModels.Add(this.GetNewsCellModel(news, onSelection));
            }
            Cells = cellModels.ToArray();
        }

        /// <summary>
        /// Called from the constructor, so an override runs before a subclass's own constructor
        /// body.
        /// </summary>
        protected virtual NewsCellModel GetNewsCellModel(INews news, Action<INews> onSelection)
        {
            return new NewsCellModel(news, onSelection);
        }
    }
}
