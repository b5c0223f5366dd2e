/*
 * Lazily created single factory, built on first access from the shared configuration, that
 * assembles the app's data fetchers. Each method returns a new fetcher wired with a deserializer,
 * an HTTP client and a cache builder from the base factory. The schedule fetcher composes artist,
 * place and show fetchers.
 */
using System;
using SolvoRio.Shared.Services;
using PriveNo.Shared;
using PriveNo.Shared.Services;

namespace SolvoRio.Shared
{
    [Obsolete("To transfert in LFServiceFactory")]
    public class AppServiceFactory: LFServiceFactory
    {
        private static AppServiceFactory _Instance;

        public static AppServiceFactory Instance
        {
            get { return GetInstance(); }
        }

        private AppServiceFactory() : base(PriveNo.Shared.PriveNo.Instance.Configuration) { }

        private static AppServiceFactory GetInstance()
        {
            if (_Instance == null)
            {
                _Instance = new AppServiceFactory();
            }

            return _Instance;
        }

        private ArtistsFetcher ArtistsFetcher()
        {
            return new ArtistsFetcher(Deserializer(), WebAPIHttpClient(), CacheServiceBuilder(), Configuration);
        }

        private ShowsFetcher ShowsFetcher()
        {
            return new ShowsFetcher(Deserializer(), WebAPIHttpClient(), CacheServiceBuilder(), Configuration);
        }

        /// <summary>
        /// Only the composed schedule fetcher is public; the artist and show fetchers are private
        /// parts of it.
        /// </summary>
        public IScheduleFetcher ScheduleFetcher()
        {
            return new ScheduleFetcher(ArtistsFetcher(), PlacesFetcher(), ShowsFetcher());
        }

        public SpotifyPlaylistFetcher SpotifyPlaylistFetcher()
        {
            return new SpotifyPlaylistFetcher(Deserializer(), WebAPIHttpClient(), CacheServiceBuilder(), Configuration);
        }

        public DomeContentFetcher DomeContentFetcher()
        {
            return new DomeContentFetcher(Deserializer(), WebAPIHttpClient(), CacheServiceBuilder(), Configuration);
        }

    }
}
