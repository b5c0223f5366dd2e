/*
 * Base for schedule sections: it turns a list of shows into cells through an abstract factory and
 * builds an uppercase header. The done flag is computed before any cell is made, so
 * GetShowCellModel overrides can read it.
 */
using PriveNo.Shared.Theme;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PriveNo.Shared.Models.TableView
{
    public abstract class ScheduleTableViewSectionModel : LFTableSectionModel
    {
        protected readonly bool AllShowsAreDone;

        public ScheduleTableViewSectionModel(ILFString headerText, List<IShow> shows,
            Action<IShow> onSelection, Action<IShow> toggleFavorite)
        {
            // All returns true for an empty list, so a section with no shows counts as done.
            this.AllShowsAreDone = shows.All(show => show.IsDone);
            List<CellModel> cellModels = new();
            for (int i = 0; i < shows.Count; i++)
            {
                cellModels.Add(this.GetShowCellModel(shows[i], onSelection, toggleFavorite));
            }
            this.Cells = cellModels.ToArray();
            // Built after the cells, through a virtual hook for header styling.
            this.Header = this.GetHeaderCellModel(headerText);
        }

        protected virtual HeaderCellModel GetHeaderCellModel(ILFString text)
        {
            return new HeaderCellModel(
                new Theme.Widgets.LFLabelThemeBuilder()
                    .SetText(text.ToUpper())
                    .SetTextColor(LFColor.White)
                    .SetBackgroundColor(LFColor.Clear)
                    .Build(),
                LFColor.Black);
        }

        protected abstract ShowCellModel GetShowCellModel(IShow show, Action<IShow> onSelection, Action<IShow> toggleFavorite);
    }
}
