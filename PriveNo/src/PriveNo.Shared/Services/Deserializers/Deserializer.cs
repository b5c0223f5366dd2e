/*
 * Reads paged JSON API responses. DeserializeList converts the results array into a list, and the
 * next-page methods read next_page to tell whether another page exists.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace PriveNo.Shared.Services.Deserializers
{
    public class Deserializer : IDeserializer
    {
        public List<T> DeserializeList<T>(string json)
        {
            try
            {
                var apiResponse = JsonConvert.DeserializeObject<JObject>(json);
                if (apiResponse != null)
                {
                    // A missing results field becomes an empty object, which cannot be read as a
                    // list, so the catch leads to an empty list. Parse errors end the same way.
                    return JsonConvert.DeserializeObject<List<T>>((apiResponse["results"] ?? new JObject()).ToString()) ?? new List<T>();
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }
            return new List<T>();
        }

        public bool HasANextPage(string json)
        {
            // A null next_page value prints as an empty string, so it counts as no next page.
            return !string.IsNullOrEmpty(GetNextPageUrl(json));
        }

        public string GetNextPageUrl(string json)
        {   
            var apiResponse = JsonConvert.DeserializeObject<JObject>(json);
            return apiResponse?["next_page"]?.ToString();
        }
    }
}
