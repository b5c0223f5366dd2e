/*
 * Generic document envelope: id, type, href, first and last publication dates, and the
 * type-specific payload under "data" as T.
 */
using Newtonsoft.Json;
using System;

namespace PriveNo.Shared.Models.Prismic
{
    public interface IPrismicJson<T>
    {
        [JsonProperty("id")]
        string Id { get; set; }

        [JsonProperty("type")]
        string Type { get; set; }

        [JsonProperty("href")]
        string HRef { get; set; }

        [JsonProperty("first_publication_date")]
        DateTime FirstPublicationDate { get; set; }

        [JsonProperty("last_publication_date")]
        DateTime LastPublicationDate { get; set; }

        [JsonProperty("data")]
        T Data { get; set; }
    }
}
