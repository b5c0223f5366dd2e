/*
 * Reads a typed list from JSON, and the next-page link of paged results.
 */
using System.Collections.Generic;

namespace PriveNo.Shared.Services.Deserializers
{
    public interface IDeserializer
    {
        List<T> DeserializeList<T>(string json);
        bool HasANextPage(string json);
        string GetNextPageUrl(string json);
    }
}
