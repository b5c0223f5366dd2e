/*
 * Drives the main menu. Construction starts a background check of a remote status document, and if
 * it reports the app disabled, an alert is shown whose dismissal closes the app. The theme gets
 * this controller's playlist opener for one of its buttons. Opening the playlist fetches a fresh
 * and a cached playlist, extracts the id from whichever URL is usable, fills the platform's HTML
 * template with that id and a colour, and has the platform show the result.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using SolvoRio.Shared.Models;
using PriveNo.Shared.Controllers;
using PriveNo.Shared.Models;
using PriveNo.Shared.Theme;
using PriveNo.Shared.Theme.Pages;
using Newtonsoft.Json;

namespace SolvoRio.Shared.Pages
{
    public class AppMainMenuController : MainMenuController
    {
        public AppMainMenuController(IMainMenuPlatformController platformController) : base(platformController)
        {
            // Runs on the thread pool so construction does not wait on the network.
            Task.Run(async () => {

                var isAppEnable = await CheckIfAppIsEnableAsync();

                if (!isAppEnable)
                {
                    PlatformController.ShowAlert("Une erreur est survenue.", PlatformController.CloseApp);
                }
            });
        }

        public override IMainMenuPageTheme GetTheme()
        {
            return new AppMainMenuPageTheme(PlatformController, OpenSpotifyPlaylist);
        }

        private void OpenSpotifyPlaylist()
        {
            new System.Threading.Thread(async () => {
                // The cached copy is read before the fresh fetch to serve as a fallback: a fresh
                // playlist with a URL wins, otherwise the cached one is used, and with neither
                // nothing opens.
                var cachedPlaylist = AppServiceFactory.Instance.SpotifyPlaylistFetcher().FetchCachedPlaylist();
                var playlist = await AppServiceFactory.Instance.SpotifyPlaylistFetcher().FetchPlaylist(true);
                if (playlist != null && !string.IsNullOrEmpty(playlist.Url))
                {
                    OpenSpotifyPlaylist(playlist.Url);
                }
                else if (cachedPlaylist != null && !string.IsNullOrEmpty(cachedPlaylist.Url))
                {
                    OpenSpotifyPlaylist(cachedPlaylist.Url);
                }
            }).Start();
        }

        private void OpenSpotifyPlaylist(string url)
        {
            var id = ExtractIdFromUrl(url);
            var html = GetSpotifyFileContentWithIdAndColor(id, "#E8BC20");
            PlatformController.OpenHtml(html);
        }

        private string ExtractIdFromUrl(string url)
        {
            // For example ".../playlist/ABC?si=x" gives "ABC?si=x" after the prefix, then "ABC"
            // once the query string is cut.
            var index = url.IndexOf("playlist/") + "playlist/".Length;
            var id = url?.Substring(index);

            if (!string.IsNullOrEmpty(id) && id.Contains("?"))
            {
                var secondIndex = id.IndexOf("?");
                id = id?.Substring(0, secondIndex);
            }

            return id;
        }

        private string GetSpotifyFileContentWithIdAndColor(string id, string hexColor)
        {
            var content = PlatformController.GetSpotifyFileContent()?.Replace("*PLAYLIST_ID*", id);

            if (content == null)
            {
                return null;
            }

            return content
                .Replace("*BACKGROUND_COLOR*", hexColor);
        }

        private async Task<Boolean> CheckIfAppIsEnableAsync()
        {
            using (HttpClient client = new HttpClient())
            {
                try
                {
                    client.DefaultRequestHeaders.CacheControl = new CacheControlHeaderValue() { NoCache = true, NoStore = true };
                    // Caching is turned off so each launch sees the current status.
                    var response = await client.GetAsync(Environment.GetEnvironmentVariable("APP_STATUS_URL") ?? "https://app-status.example/festival/data.json");

                    if (response.IsSuccessStatusCode)
                    {
                        var data = response.Content.ReadAsStringAsync();

                        var responseObject = JsonConvert.DeserializeObject<JsonData>(await data);

                        // Only an explicit false disables the app; a null body, a missing field, a
                        // failed status code or any exception all count as enabled.
                        return (responseObject == null || responseObject.appEnable) ? true : false;
                    }
                }
                catch (Exception)
                {
                    return true;
                }
            }

            return true;
        }
    }

    /// <summary>
    /// appEnable defaults to true, so JSON without the field reads as enabled.
    /// </summary>
    class JsonData
    {
        public Boolean appEnable { get; set; } = true;
    }
}
