/*
 * Builds a schedule by loading artists, places and shows through their own fetchers, either from
 * cache or remotely. It then joins each show to its artist and its place by id.
 */
using SolvoRio.Shared.Models;
using PriveNo.Shared.Models;
using PriveNo.Shared.Services.Fetchers;

namespace SolvoRio.Shared.Services;

public class ScheduleFetcher : IScheduleFetcher
{
    private readonly ArtistsFetcher ArtistsFetcher;
    private readonly PlacesFetcher PlacesFetcher;
    private readonly ShowsFetcher ShowsFetcher;

    public ScheduleFetcher(ArtistsFetcher artistsFetcher, PlacesFetcher placesFetcher, ShowsFetcher showsFetcher)
    {
        ArtistsFetcher = artistsFetcher;
        PlacesFetcher = placesFetcher;
        ShowsFetcher = showsFetcher;
    }

    public ISchedule? FetchCache()
    {
        var artists = ArtistsFetcher.FetchCache();
        var places = PlacesFetcher.FetchCache();
        var shows = ShowsFetcher.FetchCache();
        return AppendLists(artists!, places!, shows!);
    }

    public async Task<ISchedule?> Fetch(bool force = false)
    {
        // The three fetches run one after another, each with the same force flag.
        var artistList = await ArtistsFetcher.Fetch(force);
        var placeList = await PlacesFetcher.Fetch(force);
        var showList = await ShowsFetcher.Fetch(force);
        return AppendLists(artistList!, placeList!, showList!);
    }

    /// <summary>
    /// Shows whose artist id or place id matches no loaded artist or place are dropped, so five
    /// shows with one unknown place give a four-show schedule. Order follows the shows list.
    /// </summary>
    private ISchedule? AppendLists(List<IAppArtist> artists, List<IPlace> places, List<PrismicShow> shows)
    {
        List<IShow> list = new();
        foreach (var show in shows)
        {
            var artist = GetArtistByUid(show.ArtistId, artists);
            var place = GetPlaceByUid(show.PlaceId, places);
            if (artist != null && place != null)
            {
                list.Add(new AppShow(artist, place, show));
            }
        }

        return new Schedule(list);
    }

    /// <summary>
    /// Linear search that returns the first artist whose Id equals uid by ordinal string
    /// comparison. Any later artists with the same Id are ignored.
    /// </summary>
    private IAppArtist? GetArtistByUid(string uid, IList<IAppArtist> artists)
    {
        foreach (var artist in artists)
            if (uid == artist.Id)
                return artist;
        return null;
    }

    private IPlace? GetPlaceByUid(string uid, IList<IPlace> places)
    {
        foreach (var place in places)
            if (uid == place.Id)
                return place;
        return null;
    }
}
