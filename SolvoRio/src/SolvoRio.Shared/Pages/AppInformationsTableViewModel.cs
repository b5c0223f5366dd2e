/*
 * Supplies the styling for the information table. Headers and rows are centred Roboto Condensed
 * labels whose colours come from the shared theme palette, bold for headers and regular for rows.
 */
using SolvoRio.Shared.Theme.Fonts;
using PriveNo.Shared.Models.TableView;
using PriveNo.Shared.Theme;
using PriveNo.Shared.Theme.App;
using PriveNo.Shared.Theme.Widgets;

namespace SolvoRio.Shared.Pages;

internal class AppInformationsTableViewModel : InformationTableViewModel
{
    public AppInformationsTableViewModel(Dictionary<string, List<Tuple<string, Action>>> model) : base(model)
    {
    }

    protected override HeaderCellModel GetHeaderCellTheme(string text)
    {
        // The same colour is given to the label and to the header cell model, so the label
        // background matches the cell around it.
        var backgroundColor = LFTheme.Instance.ColorPalette.InfosHeaderBackgroundColor;
        return new HeaderCellModel(new LFLabelThemeBuilder()
            .SetTextColor(LFTheme.Instance.ColorPalette.InfosHeaderTextColor)
            .SetBackgroundColor(backgroundColor)
            .SetText(text)
            .SetTextAlignment(eTextAlignment.Center)
            .SetFont(new RobotoCondensedBold())
            .Build(), backgroundColor);
    }

    protected override ILFLabelTheme GetCellLabelTheme(string text)
    {
        return new LFLabelThemeBuilder()
            .SetTextColor(LFTheme.Instance.ColorPalette.InfosCellTextColor)
            .SetBackgroundColor(LFTheme.Instance.ColorPalette.InfosCellBackgroundColor)
            .SetText(text)
            .SetTextAlignment(eTextAlignment.Center)
            .SetFont(new RobotoCondensedRegular())
            .Build();
    }
}
