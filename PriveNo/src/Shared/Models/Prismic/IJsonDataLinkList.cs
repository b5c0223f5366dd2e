/*
 * JSON wrapper whose "url" key holds a whole link object, not a string.
 */
using Newtonsoft.Json;

namespace PriveNo.Shared.Models.Prismic
{
    public interface IJsonDataLinkList
    {
        [JsonProperty("url")]
        JsonDataLink Link { get; set; }
    }
}
