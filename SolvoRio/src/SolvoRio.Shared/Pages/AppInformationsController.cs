/*
 * Builds the information page's table model as two titled groups, General and About. Each group
 * maps a localized row label to the action run when that row is chosen. The General rows open web
 * pages through the platform controller with the page's top bar theme, and the About row opens the
 * credits page. AppInformationsTableViewModel turns this dictionary into styled header and row
 * cells.
 */
using PriveNo.Shared.Controllers;
using PriveNo.Shared.Models.TableView;
using PriveNo.Shared.Theme.Pages;
using AppResourceStrings = SolvoRio.Shared.Resources.AppResourceStrings;

namespace SolvoRio.Shared.Pages;

public class AppInformationsController : InformationsController<IInformationsPlatformController>
{
    public AppInformationsController(IInformationsPlatformController platformController) : base(platformController)
    {
    }

    public override ILFTableModel GetTableModel()
    {
        // Read once, before the dictionary is built, so every web page action reuses this top bar
        // theme when tapped instead of asking GetTheme again.
        var topBarTheme = GetTheme().TopBarTheme;
        
        // Keys are the localized group titles. If two groups resolved to the same title text, the
        // collection initializer's Add would throw on the duplicate key.
        return new AppInformationsTableViewModel(new Dictionary<string, List<Tuple<string, Action>>>
        {
            {
                AppResourceStrings.General.ToStringValue(), new List<Tuple<string, Action>>
                {
                    new(AppResourceStrings.FrequentlyAskedQuestions.ToStringValue(), () =>
                    {
                        PlatformController.OpenUrl("https://www.festival.example/infos-pratiques/faq/",
                            topBarTheme, null);
                    }),
                    new(AppResourceStrings.Partners.ToStringValue(), () =>
                    {
                        PlatformController.OpenUrl("https://www.festival.example/le-festival/partenaires/",
                            topBarTheme, null);
                    }),
                    new(AppResourceStrings.ContactUs.ToStringValue(), () =>
                    {
                        PlatformController.OpenUrl("https://www.festival.example/nous-joindre/",
                            topBarTheme, null);
                    }),
                    new(AppResourceStrings.Website.ToStringValue(), () =>
                    {
                        PlatformController.OpenUrl("https://www.festival.example",
                            topBarTheme, null);
                    })
                }
            },
            {
                AppResourceStrings.About.ToStringValue(), new List<Tuple<string, Action>>
                {
                    new(AppResourceStrings.Credits.ToStringValue(), PlatformController.OpenCreditsPage)
                }
            }
        });
    }
}
