/*
 * Builds a table model from a dictionary whose keys become section headers and whose values become
 * text cells, each pairing a label with the action run on selection. Sections follow the
 * dictionary's enumeration order and cells follow list order. Three virtual hooks supply header,
 * label and cell background styling; they are called from this constructor, so overrides run
 * before any subclass constructor body.
 */
using PriveNo.Shared.Theme;
using PriveNo.Shared.Theme.Widgets;
using System;
using System.Collections.Generic;

namespace PriveNo.Shared.Models.TableView
{
    public class InformationTableViewModel : LFTableModel
    {
        public InformationTableViewModel(Dictionary<string, List<Tuple<string, Action>>> model)
        {
            List<LFTableSectionModel> sectionModels = new();
            foreach (KeyValuePair<string, List<Tuple<string, Action>>> keyValuePair in model)
            {
                List<TextCellModel> cells = new();
                foreach (Tuple<string, Action> tuple in keyValuePair.Value)
                {
                    // Item1 is the label text and Item2 is the action handed to the cell.
                    TextCellModel cellModel = new(this.GetCellLabelTheme(tuple.Item1), tuple.Item2);
                    cellModel.BackgroundColor = this.GetCellBackgroundColor();
                    cells.Add(cellModel);
                }
                sectionModels.Add(new LFTableSectionModel(this.GetHeaderCellTheme(keyValuePair.Key), cells.ToArray()));
            }
            this.Sections = sectionModels.ToArray();
        }

        protected virtual HeaderCellModel GetHeaderCellTheme(string text)
        {
            // Header label defaults are white text, a clear background and left alignment; Black
            // is passed as the header model's second argument.
            return new HeaderCellModel(
                new LFLabelThemeBuilder()
                    .SetTextColor(LFColor.White)
                    .SetBackgroundColor(LFColor.Clear)
                    .SetText(text)
                    .SetTextAlignment(eTextAlignment.Left)
                    .Build(),
                LFColor.Black);
        }

        protected virtual ILFLabelTheme GetCellLabelTheme(string text)
        {
            return new LFLabelThemeBuilder()
                    .SetTextColor(LFColor.White)
                    .SetBackgroundColor(LFColor.Clear)
                    .SetText(text)
                    .SetTextAlignment(eTextAlignment.Left)
                    .Build();
        }

        protected virtual ILFColor GetCellBackgroundColor()
        {
            return LFColor.White;
        }
    }
}
