/*
 * JSON shape of a link: its link_type and its URL.
 */
using Newtonsoft.Json;

namespace PriveNo.Shared.Models.Prismic
{
    public interface IJsonDataLink
    {
        [JsonProperty("link_type")]
        string Type { get; set; }

        [JsonProperty("url")]
        string Url { get; set; }
    }
}
