/*
 * Checks the map page by reading the marker lines that Phone.Describe prints under a MapView: one
 * marker per place, filters and legend following each other, the map type being kept, and the map
 * opened from a show. xUnit builds a new instance for each test, so the constructor sets the
 * festival and place documents before every test. It also adds a third place of type Toilettes.
 */
using PriveNo.Shared;
using PriveNo.Shared.Models;

namespace SolvoRio.Tests;

[Collection("App")]
public class MapTests
{
    public MapTests()
    {
        PrismicTests.Festival();
        // TrimEnd(']') drops the closing bracket of the place list, so one more object can be
        // appended before the bracket is put back.
        TestApp.Documents("places", PrismicTests.Places.TrimEnd(']') + ",{'id':'p3','type':'place','data':{'name':[{'text':'Toilettes'}],'place_type':'Toilettes','coordinate':{'latitude':46.83,'longitude':-71.23}}}]");
    }

    /// <summary>
    /// Describe writes each marker on its own indented line starting with "marker". This keeps
    /// those lines, trimmed.
    /// </summary>
    private static string[] Markers(string screen) => screen.Split('\n').Where(l => l.TrimStart().StartsWith("marker")).Select(l => l.Trim()).ToArray();

    [Fact]
    public void Plan_AMarkerPerPlace_FiltersAndLegendFollow_MapTypeIsKept()
    {
        var phone = TestApp.Restart();

        var plan = phone.Execute("tap PLAN");
        // The two scenes get their numbers as icon labels, and the Toilettes place gets "T".
        Assert.Equal(new[] { "marker \"Scène Loto\" (46.81, -71.21) icon: circle #FF000000 \"1\"", "marker \"Chapiteau\" (46.82, -71.22) icon: circle #FF000000 \"2\"", "marker \"Toilettes\" (46.83, -71.23) icon: circle #FF000000 \"T\"" }, Markers(plan));

        Assert.Equal(new[] { "Scènes", "Toilettes" }, TestApp.Texts(phone.Execute("tap Filtres"), "filterCellTextView"));
        // The trailing 1 picks the first matching switch, which is the Scènes filter. Turning it
        // off leaves only the Toilettes marker.
        var filtered = phone.Execute("tap filterCellSwitch 1");
        Assert.Contains("Switch #filterCellSwitch [off]", filtered);
        Assert.Equal(new[] { "marker \"Toilettes\" (46.83, -71.23) icon: circle #FF000000 \"T\"" }, Markers(filtered));
        // The legend lists only the type still shown.
        Assert.Equal(new[] { "Toilettes" }, TestApp.Texts(phone.Execute("tap Légende"), "legendCellTextView"));

        // Tapping the button labelled "Standard" switches to satellite. The button then reads
        // "Satellite", and the choice is stored in LFSettings.
        var satellite = phone.Execute("tap Standard");
        Assert.Contains("MapView #mapView map: satellite", satellite);
        Assert.Contains("#mapTypeButton \"Satellite\"", satellite);
        Assert.Equal(eMapType.Satellite, LFSettings.Instance.MapType);
    }

    [Fact]
    public void FromAShowsLocaliser_ItsPlaceAlone_NoLegendOrFilters()
    {
        var phone = TestApp.Restart();
        phone.Execute("tap PROGRAMMATION");
        phone.Execute("tap Lisa LeBlanc");

        // Opened from a show, the map holds only that show's place, without legend or filters.
        var map = phone.Execute("tap Localiser");

        Assert.Equal(new[] { "marker \"Chapiteau\" (46.82, -71.22) icon: circle #FF000000 \"2\"" }, Markers(map));
        Assert.DoesNotContain("Légende", map);
        Assert.DoesNotContain("Filtres", map);
    }
}
