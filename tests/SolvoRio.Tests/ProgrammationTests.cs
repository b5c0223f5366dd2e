/*
 * UI tests of the schedule screen, driven through a simulated phone by text commands that each
 * return a screen dump to assert on. The constructor writes the festival documents with two
 * changes: a social media link on artist a1, and a third, full show on the second day. It then
 * restarts the app, opens the schedule and picks the date filter from the top bar dialog, so every
 * test starts on the date-grouped list. Rows keeps only the section headers and the first line of
 * each show from a dump.
 */
namespace SolvoRio.Tests;

[Collection("App")]
public class ProgrammationTests
{
    private readonly Device.Phone Phone;

    public ProgrammationTests()
    {
        PrismicTests.Festival();
        // The searched text ends with the start of a2, so only a1 gains the link.
        TestApp.Documents("artists", PrismicTests.Artists.Replace("'social_medias':[]}},{'id':'a2'", "'social_medias':[{'url':{'url':'https://www.youtube.com/watch?v=aLaCl41r'}}]}},{'id':'a2'"));
        // TrimEnd drops the closing bracket of the array so a third show can be appended and the
        // array closed again. The new show is flagged full even though it has a ticket URL.
        TestApp.Documents("shows", PrismicTests.Shows.TrimEnd(']') + ",{'id':'s3','type':'show','data':{'title':[{'text':'Zébulon'}],'artist':{'id':'a2'},'place':{'id':'p1'},'date':'2030-07-10T22:00:00','ticket':{'url':'https://billets.example/z'},'is_full':true}}]");
        Phone = TestApp.Restart();
        Phone.Execute("tap PROGRAMMATION");
        Phone.Execute("tap topBarRightButton");
        Phone.Execute("tap Date");
    }

    /// <summary>
    /// TestApp.Texts keeps the dump lines shaped as #id "text" whose id is one of these, in screen
    /// order.
    /// </summary>
    private string[] Rows(string screen) => TestApp.Texts(screen, "textCellTextView", "showCellLine1");

    [Fact]
    public void ListsTheDays_FilterAlphabetic_SearchByNameOrScene()
    {
        var screen = Phone.Screen();
        // Within a day, shows follow their start time, so the appended later show comes after s2.
        Assert.Equal(new[] { "MARDI 9 JUILLET 2030", "Alaclair Ensemble", "MERCREDI 10 JUILLET 2030", "Lisa LeBlanc", "Zébulon" }, Rows(screen));
        Assert.Contains("#showCellLine3 \"Chapiteau\"", screen);

        Assert.Contains("== dialog: Filtrer par", Phone.Execute("tap topBarRightButton"));
        Assert.Equal(new[] { "A", "Alaclair Ensemble", "L", "Lisa LeBlanc", "Z", "Zébulon" }, Rows(Phone.Execute("tap Alphabétique")));

        // Search matches the place name as well as the show name: the typed text only hits the
        // Chapiteau place, so only the show there remains, still grouped alphabetically.
        Assert.Equal(new[] { "L", "Lisa LeBlanc" }, Rows(Phone.Execute("type scheduleSearchBar chapi")));
        // Typing replaces the previous search text, so both shows at Scène Loto come back and the
        // one at Chapiteau drops out.
        Assert.Equal(new[] { "A", "Alaclair Ensemble", "Z", "Zébulon" }, Rows(Phone.Execute("type scheduleSearchBar loto")));
    }

    [Fact]
    public void AStarredShowIsTheOnlyFavourite()
    {
        Assert.DoesNotContain("images/favorite.png", Phone.Screen());
        // The number picks the second star button in screen order, which belongs to s2, as the
        // favourites list below confirms.
        Assert.Contains("images/favorite.png", Phone.Execute("tap showCellRightButton 2"));
        Phone.Execute("tap topBarRightButton");
        Assert.Equal(new[] { "10 JUILLET 2030 - FAVORIS", "Lisa LeBlanc" }, Rows(Phone.Execute("tap Favoris")));
    }

    [Fact]
    public void ARowOpensItsDetail_TicketButtonByShow()
    {
        var detail = Phone.Execute("tap Alaclair Ensemble");
        Assert.Equal(new[] { "Alaclair Ensemble", "Hip-hop", "Mardi 9 juillet 2030", "21h00", "Scène Loto", "Localiser", "Billetterie" },
            TestApp.Texts(detail, "scheduleDetailName", "scheduleDetailType", "scheduleDetailDate", "scheduleDetailTime", "scheduleDetailPlace", "scheduleDetailMapButton", "scheduleDetailTicketButton"));
        Assert.Contains("web: <html><head><style type=\"text/css\">body {background-color: transparent;", detail);
        Assert.Contains("WebView #webActivityWebView web: https://billets.example/alaclair", Phone.Execute("tap Billetterie"));
        // The first back leaves the web page and the second leaves the detail, returning to the
        // list before the next row is tapped.
        Phone.Execute("back");
        Phone.Execute("back");

        // A free show labels its ticket button Gratuit, and a full one labels it Complet even
        // though it has a ticket URL.
        Assert.Contains("#scheduleDetailTicketButton \"Gratuit\"", Phone.Execute("tap Lisa LeBlanc"));
        Phone.Execute("back");
        Assert.Contains("#scheduleDetailTicketButton \"Complet\"", Phone.Execute("tap Zébulon"));
    }
}
