/*
 * Plain deserialization targets for Prismic API documents. A generic envelope carries the id,
 * type, href, the publication times and a typed Data payload. The other classes are reusable field
 * shapes for images, links, rich text, geo points and references to other documents. Each ToString
 * returns the field that best identifies the value, for logging and display.
 */
using System;
using Newtonsoft.Json;

namespace PriveNo.Shared.Models.Prismic
{
	public class PrismicJson<T> : IPrismicJson<T>
	{
		public string Id { get; set; }
        public string Type { get; set; }
        public string HRef { get; set; }
        public DateTime FirstPublicationDate { get; set; }
        public DateTime LastPublicationDate { get; set; }
		public T Data { get; set; }
		public override string ToString()
		{
			// Delegates to the payload, so a news item prints its first title.
			return Data.ToString();
		}
	}

    /* Data */
    public class JsonDataImage : IJsonDataImage
    {
        public Dimensions Dimensions { get; set; }
        public string Alt { get; set; }
        public string Copyright { get; set; }
        public string Url { get; set; }
        public override string ToString()
        {
            return Url;
        }
    }
    public class Dimensions
    {
        /// <summary>
        /// Maps the lower-case JSON names explicitly.
        /// </summary>
        [JsonProperty("width")]
        public int Width { get; set; }

        [JsonProperty("height")]
        public int Height { get; set; }
    }

    public class JsonDataLinkList : IJsonDataLinkList
    {
        public JsonDataLink Link { get; set; }
        public override string ToString()
        {
            // Prints the Url of the nested link.
            return Link.Url;
        }
    }
	public class JsonDataLink : IJsonDataLink
	{
		public string Type { get; set; }
		public string Url { get; set; }
        public override string ToString()
        {
            return Url;
        }
	}

    public class JsonDataText : IJsonDataText
    {
        public string Type { get; set; }
        public string Text { get; set; }
        /// <summary>
        /// Formatting spans are kept untyped and are not interpreted here.
        /// </summary>
        public object Spans { get; set; }
        public override string ToString()
        {
            return Text;
        }
    }

    public class JsonDataCoordinate : IJsonDataCoordinate
    {
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public override string ToString()
        {
            // Reuses Coordinate's format, so a raw JSON point and a model coordinate print the
            // same way.
            return new Coordinate(this.Latitude, this.Longitude).ToString();
        }
    }

    /// <summary>
    /// A link to another document, by its id and document type.
    /// </summary>
    public class ReferenceJsonData : IReferenceJsonData
    {
        public string Id { get; set; }
        public string Type { get; set; }
        public override string ToString()
        {
            return Id;
        }
    }
}
