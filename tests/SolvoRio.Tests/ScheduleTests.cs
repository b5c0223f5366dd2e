/*
 * Unit tests of the Schedule model and ScheduleFilteringController on three hand-built shows at
 * two places over two days, given out of date order. Each grouping method returns a dictionary
 * keyed by a localized header, whose Value is asserted, with that group's shows as the value. The
 * expected orders show that the controller sorts groups and their members rather than keeping
 * input order. Favourites go through the app's favourite fetcher, so TestApp.Start runs first to
 * have the app and its service factory in place.
 */
using PriveNo.Shared.Controllers;
using PriveNo.Shared.Models;
using SolvoRio.Shared;

namespace SolvoRio.Tests;

[Collection("App")]
public class ScheduleTests
{
    private readonly Schedule Schedule;

    public ScheduleTests()
    {
        TestApp.Start();
        var main = TestApp.Place("p1", "Scène Loto");
        var tent = TestApp.Place("p2", "Chapiteau");
        Schedule = new Schedule(new List<IShow>
        {
            TestApp.Show("s3", "Zouk Machine", "2026-07-11T21:00:00", main),
            TestApp.Show("s1", "Bernard Adamus", "2026-07-10T22:00:00", tent, free: true),
            TestApp.Show("s2", "Alaclair", "2026-07-10T19:30:00", main),
        });
    }

    /// <summary>
    /// Takes the headers in the dictionary's enumeration order, which these tests treat as display
    /// order.
    /// </summary>
    private static string[] Keys(Dictionary<PriveNo.Shared.Theme.ILFString, List<IShow>> groups) => groups.Keys.Select(k => k.Value).ToArray();

    private static string[][] Names(Dictionary<PriveNo.Shared.Theme.ILFString, List<IShow>> groups) => groups.Values.Select(l => l.Select(s => s.Name).ToArray()).ToArray();

    [Fact]
    public void Groupings_ByDateInDateOrder_ByPlace_FreeOnly_Alphabetic()
    {
        var byDate = ScheduleFilteringController.ShowListSortedByDate(Schedule);
        Assert.Equal(new[] { "VENDREDI 10 JUILLET 2026", "SAMEDI 11 JUILLET 2026" }, Keys(byDate));
        // Within a day, shows follow start time, so the evening show at Scène Loto comes before
        // the later one at Chapiteau.
        Assert.Equal(new[] { new[] { "Alaclair", "Bernard Adamus" }, new[] { "Zouk Machine" } }, Names(byDate));

        var byPlace = ScheduleFilteringController.ShowListSortedByPlace(Schedule);
        Assert.Equal(new[] { "SCÈNE LOTO", "CHAPITEAU" }, Keys(byPlace));
        // Within a place, shows also follow date order across days.
        Assert.Equal(new[] { new[] { "Alaclair", "Zouk Machine" }, new[] { "Bernard Adamus" } }, Names(byPlace));

        var free = ScheduleFilteringController.ShowListSortedByFree(Schedule);
        // The free grouping keeps a header for every day of the schedule and gives an empty list
        // to a day with no free show.
        Assert.Equal(new[] { "10 JUILLET 2026 - GRATUIT", "11 JUILLET 2026 - GRATUIT" }, Keys(free));
        Assert.Equal(new[] { new[] { "Bernard Adamus" }, new string[0] }, Names(free));

        var alphabetic = ScheduleFilteringController.ShowListSortedByAlphabetic(Schedule);
        // Alphabetic groups are keyed by the first letter of the show name, one key per distinct
        // letter.
        Assert.Equal(new[] { "A", "B", "Z" }, Keys(alphabetic));
    }

    [Fact]
    public void Favourites_EmptyWhenNoneIsStarred_ThenListTheToggledShow()
    {
        // Favourites persist in the favourite store across tests, so any starred show is toggled
        // off first to start from none.
        foreach (var show in Schedule.Where(s => s.IsFavorite)) Schedule.ToggleFavorite(show);
        Assert.All(ScheduleFilteringController.ShowListSortedByFavorite(Schedule).Values, list => Assert.Empty(list));

        // Toggling matches by id: a separate object with id s3 and another name stars the
        // schedule's own s3, whose name is the one listed afterward.
        Schedule.ToggleFavorite(TestApp.Show("s3", "other instance, same id", "2026-07-11T21:00:00", TestApp.Place("p1", "x")));
        var favourites = ScheduleFilteringController.ShowListSortedByFavorite(Schedule);
        Assert.Equal(new[] { "Zouk Machine" }, favourites.Values.SelectMany(l => l).Select(s => s.Name));
        Assert.True(AppServiceFactory.Instance.FavoriteFetcher().FetchById("s3"));
        // Shows[0] is s3 because the list keeps construction order, so this second toggle clears
        // the stored favourite.
        Schedule.ToggleFavorite(Schedule.Shows[0]);
        Assert.False(AppServiceFactory.Instance.FavoriteFetcher().FetchById("s3"));
    }

    [Fact]
    public void AShowIsDoneHalfAnHourAfterItStarts()
    {
        // The sortable "s" format writes a local time with no zone, relative to now.
        static bool Done(int minutes) => TestApp.Show("s", "x", DateTime.Now.AddMinutes(minutes).ToString("s"), TestApp.Place("p1", "x")).IsDone;
        // With the show 20 minutes in the future or 20 minutes past it is not done, while 40
        // minutes past it is, so the cutoff lies between 20 and 40 minutes after the start.
        Assert.False(Done(20));
        Assert.False(Done(-20));
        Assert.True(Done(-40));
    }

    [Fact]
    public void CopyIsIndependent_RemoveMatchesById()
    {
        var copy = Schedule.Copy();
        // Removal matches by id rather than by reference, and the copy keeps the original order of
        // the remaining shows.
        copy.Remove(TestApp.Show("s1", "same id", "2026-07-10T22:00:00", TestApp.Place("p2", "x")));
        Assert.Equal(new[] { "s3", "s2" }, copy.Shows.Select(s => s.Id));
        // The original still holds three shows, so removing from the copy leaves its list
        // untouched.
        Assert.Equal(3, Schedule.Shows.Count);
    }
}
