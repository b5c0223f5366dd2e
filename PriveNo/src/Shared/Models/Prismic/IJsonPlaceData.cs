/*
 * JSON data of a place: the name as text fragments, a coordinate, a place_type string, and a
 * number typed as object so that any JSON value deserializes into it.
 */
using PriveNo.Shared.Models.Prismic;
using Newtonsoft.Json;
using System;

namespace PriveNo.Shared.Models
{
    public interface IJsonPlaceData
    {
        [JsonProperty("name")]
        JsonDataText[] Name { get; set; }

        [JsonProperty("coordinate")]
        JsonDataCoordinate Coordinate { get; set; }

        [JsonProperty("place_type")]
        string Type { get; set; }

        [JsonProperty("number")]
        object Number { get; set; }
    }
}
