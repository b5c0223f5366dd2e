/*
 * Supplies the credits page on the main background colour. Its table has two sections: one with
 * the app version, the build and the library version, and one with the developer credit.
 * CreditsTableViewModel turns each inner list of strings into a section whose cells are centred
 * light-font labels with a clear background.
 */
using System.Collections.Generic;
using PriveNo.Shared.Models;
using PriveNo.Shared.Models.TableView;
using PriveNo.Shared.Theme;
using PriveNo.Shared.Theme.App;
using PriveNo.Shared.Theme.Pages;
using PriveNo.Shared.Theme.Widgets;

namespace PriveNo.Shared.Controllers
{
    public class CreditsController : TableController<ICreditsPlatformController>, ICreditsController
    {
        public override string PageId => "Credits";
        public CreditsController(ICreditsPlatformController platformController) : base(platformController)
        {

        }

        public override ILFTableModel GetTableModel()
        {
            return new CreditsTableViewModel(new List<List<string>>{
                new List<string>{ App.Instance.FormattedVersion.Value, App.Instance.FormattedBuild.Value, "Lib " + Version.Current.ToString() },
                new List<string>{"Développeur", "Alex Martin"}
            });
        }

        public override ITablePageTheme GetTheme()
        {
            return new TablePageTheme(LFTheme.Instance.ColorPalette.MainBackgroundColor);
        }
    }

    internal class CreditsTableViewModel : LFTableModel
    {
        public CreditsTableViewModel(List<List<string>> tableViewModel)
        {
            var sections = new List<LFTableSectionModel>();
            // Each inner list becomes one section and each string becomes one cell, in the order
            // given.
            foreach (var section in tableViewModel)
            {
                var cells = new List<CellModel>();
                foreach (var cell in section)
                {
                    cells.Add(new TextCellModel(GetCellLabelTheme(cell)));
                }
                // Every section gets a HeaderCellModel built with no arguments, so no section
                // carries a title.
                sections.Add(new LFTableSectionModel(new HeaderCellModel(), cells.ToArray()));
            }
            Sections = sections.ToArray();
        }

        /// <summary>
        /// Text colour comes from the palette's CreditsTextColor. The clear background lets the
        /// page's background colour show through.
        /// </summary>
        private ILFLabelTheme GetCellLabelTheme(string text)
        {
            return new LFLabelThemeBuilder()
            .SetTextColor(LFTheme.Instance.ColorPalette.CreditsTextColor)
            .SetBackgroundColor(LFColor.Clear)
            .SetText(text)
            .SetTextAlignment(eTextAlignment.Center)
            .SetFont(LFTheme.Instance.FontCatalogue.LightFont())
            .Build();
        }
    }
}
