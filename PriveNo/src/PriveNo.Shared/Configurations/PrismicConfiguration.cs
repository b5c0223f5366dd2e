/*
 * Builds the Prismic document-search URL from the subclass's BaseUrl and AccessToken plus a
 * content ref that is refreshed in the background. The constructor loads the last saved ref from
 * local persistence so URL works at once. It then starts a thread that calls RefreshApiRef, which
 * fetches BaseUrl, reads the refs list, keeps the first ref and saves it for later runs. URL reads
 * _ref on each access, so callers see the new ref once the refresh has finished.
 */
using PriveNo.Shared.Services.Persistence;
using System;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace PriveNo.Shared.Configurations
{
    public abstract class PrismicConfiguration: IURLConfiguration
    {
        /// <summary>
        /// With no saved ref and no finished refresh, _ref is null and the ref parameter comes out
        /// empty.
        /// </summary>
        public string URL => $"{BaseUrl}/documents/search?ref={_ref}&access_token={AccessToken}";
        private string? _ref { get; set; }
        protected abstract string BaseUrl { get; }
        protected abstract string AccessToken { get; }
        private readonly PersistenceKey WEB_API_REF_KEY = new PersistenceKey("WEB_API_REF");
        public PrismicConfiguration()
        {
            _ref = GetSavedWebApiRef();
            // BaseUrl is read on this thread while the object is still being built, so overrides
            // should return values that do not depend on the subclass constructor having run.
            new Thread(async () =>
            {
                await RefreshApiRef();
            }).Start();
        }

        public async Task RefreshApiRef()
        {
            try
            {
                using var httpClient = new HttpClient();
                Console.WriteLine("Old Ref: " + _ref);
                var response = await httpClient.GetStringAsync(BaseUrl);
                var responseJson = JsonConvert.DeserializeObject<RefsList>(response);
                // Takes the first ref in the list without checking IsMasterRef. An empty list
                // throws here, and the catch keeps the previous ref.
                _ref = responseJson?.Refs?.First()?.Ref;
                SaveWebApiRef(_ref);
                Console.WriteLine("New Ref: " + _ref);
            }
            catch (Exception)
            {
            }
        }

        private string? GetSavedWebApiRef()
        {
            var persistence = new LocalPersistence();
            return persistence.StringForKey(WEB_API_REF_KEY);
        }

        private void SaveWebApiRef(string webApiRef)
        {
            var persistence = new LocalPersistence();
            persistence.SaveStringForKey(WEB_API_REF_KEY, webApiRef);
        }
    }

    class RefsList
    {
        public List<RefsObject> Refs { get; set; }

        public override string ToString()
        {
            return Refs?.First().ToString();
        }
    }

    class RefsObject
    {
        public string Id { get; set; }
        public string Ref { get; set; }
        public string Label { get; set; }
        public bool IsMasterRef { get; set; }

        public override string ToString()
        {
            return Ref;
        }
    }
}
