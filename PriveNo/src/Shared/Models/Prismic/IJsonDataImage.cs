using Newtonsoft.Json;

namespace PriveNo.Shared.Models.Prismic
{
    public interface IJsonDataImage
    {
        [JsonProperty("dimensions")]
        Dimensions Dimensions { get; set; }

        [JsonProperty("alt")]
        string Alt { get; set; }

        [JsonProperty("copyright")]
        string Copyright { get; set; }

        [JsonProperty("url")]
        string Url { get; set; }
    }
}
