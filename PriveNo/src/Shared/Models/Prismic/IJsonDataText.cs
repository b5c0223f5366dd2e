/*
 * JSON shape of a rich text fragment. Its spans are kept as an untyped object.
 */
using Newtonsoft.Json;
using System;

namespace PriveNo.Shared.Models.Prismic
{
    public interface IJsonDataText
    {
        [JsonProperty("type")]
        string Type { get; set; }

        [JsonProperty("text")]
        string Text { get; set; }

        [JsonProperty("spans")]
        object Spans { get; set; }
    }
}
