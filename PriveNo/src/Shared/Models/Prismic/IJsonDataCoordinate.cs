/*
 * JSON shape of a coordinate, mapped to latitude and longitude keys.
 */
using Newtonsoft.Json;

namespace PriveNo.Shared.Models.Prismic
{
    public interface IJsonDataCoordinate
    {
        [JsonProperty("latitude")]
        double Latitude { get; set; }

        [JsonProperty("longitude")]
        double Longitude { get; set; }
    }
}
