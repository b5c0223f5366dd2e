/*
 * JSON reference to another document by its id and type.
 */
using Newtonsoft.Json;
using System;

namespace PriveNo.Shared.Models.Prismic
{
    public interface IReferenceJsonData
    {
        [JsonProperty("id")]
        string Id { get; set; }
        [JsonProperty("type")]
        string Type { get; set; }
    }
}
