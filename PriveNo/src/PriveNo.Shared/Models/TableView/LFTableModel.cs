/*
 * A table model made of sections, each holding an optional header and an array of cells. A table
 * defaults to zero sections. The section constructors leave Header or Cells null when these are
 * not given, so consumers must handle both being null.
 */
using PriveNo.Shared.Theme;
using PriveNo.Shared.Theme.Widgets;

namespace PriveNo.Shared.Models.TableView
{
    public class LFTableModel : ILFTableModel
    {
        public LFTableSectionModel[] Sections { get; protected set; } = new LFTableSectionModel[0];

        public LFTableModel() { }

        public LFTableModel(LFTableSectionModel[] sections)
        {
            Sections = sections;
        }
    }

    public class LFTableSectionModel
    {
        public HeaderCellModel Header { get; protected set; }
        public CellModel[] Cells { get; protected set; }

        public LFTableSectionModel() { }

        /// <summary>
        /// A section built from a header theme alone has null Cells.
        /// </summary>
        public LFTableSectionModel(ILFLabelTheme header)
        {
            Header = new HeaderCellModel(header);
        }

        /// <summary>
        /// A call with no arguments binds to the parameterless constructor instead, which leaves
        /// Cells null rather than empty.
        /// </summary>
        public LFTableSectionModel(params CellModel[] cells)
        {
            Cells = cells;
        }

        public LFTableSectionModel(HeaderCellModel header, params CellModel[] cells)
        {
            Header = header;
            Cells = cells;
        }
    }
}
