using PriveNo.Shared.Controllers;
using PriveNo.Shared.Models.TableView;
using PriveNo.Shared.Theme.Pages;
using ResourceStrings = SolvoRio.Shared.Resources.AppResourceStrings;
using AppResourceStrings = SolvoRio.Shared.Resources.AppResourceStrings;

namespace SolvoRio.Shared.Pages;

public class AppInformationsController : InformationsController<IInformationsPlatformController>
{
    public AppInformationsController(IInformationsPlatformController platformController) : base(platformController)
    {
    }

    public override ILFTableModel GetTableModel()
    {
        var topBarTheme = GetTheme().TopBarTheme;
        
        return new AppInformationsTableViewModel(new Dictionary<string, List<Tuple<string, Action>>>
        {
            {
                ResourceStrings.General.ToStringValue(), new List<Tuple<string, Action>>
                {
                    new(ResourceStrings.FrequentlyAskedQuestions.ToStringValue(), () =>
                    {
                        PlatformController.OpenUrl("https://www.festival.example/infos-pratiques/faq/",
                            topBarTheme, null);
                    }),
                    new(AppResourceStrings.Partners.ToStringValue(), () =>
                    {
                        PlatformController.OpenUrl("https://www.festival.example/le-festival/partenaires/",
                            topBarTheme, null);
                    }),
                    new(ResourceStrings.ContactUs.ToStringValue(), () =>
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
                ResourceStrings.About.ToStringValue(), new List<Tuple<string, Action>>
                {
                    new(ResourceStrings.Credits.ToStringValue(), PlatformController.OpenCreditsPage)
                }
            }
        });
    }
}
