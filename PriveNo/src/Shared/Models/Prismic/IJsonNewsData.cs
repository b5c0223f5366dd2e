/*
 * JSON data of a news document: title and text as arrays of text fragments, plus an image and a
 * link.
 */
using PriveNo.Shared.Models.Prismic;
using Newtonsoft.Json;

namespace PriveNo.Shared.Models
{
    public interface IJsonNewsData
    {
        [JsonProperty("title")]
        JsonDataText[] Title { get; set; }

        [JsonProperty("text")]
        JsonDataText[] Text { get; set; }

        [JsonProperty("image")]
        JsonDataImage Image { get; set; }

        [JsonProperty("link")]
        JsonDataLink Link { get; set; }
    }
}
