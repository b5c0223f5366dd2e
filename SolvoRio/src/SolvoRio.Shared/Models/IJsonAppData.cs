/*
 * Maps the JSON fields of the app's content documents onto properties through Json.NET
 * JsonProperty names. Text fields come as arrays of JsonDataText blocks, and links, images and
 * references use the shared JSON types.
 */
using Newtonsoft.Json;
using PriveNo.Shared.Models.Prismic;

namespace SolvoRio.Shared.Models
{
	public interface IJsonArtistData
	{
		[JsonProperty("name")]
		JsonDataText[] Name { get; set; }
		[JsonProperty("image")]
		JsonDataImage Image { get; set; }
		[JsonProperty("description")]
		JsonDataText[] Description { get; set; }
		[JsonProperty("subtext")]
		JsonDataText[] Subtext { get; set; }
		[JsonProperty("facebook")]
		JsonDataLink Facebook { get; set; }
		[JsonProperty("web_site")]
		JsonDataLink WebSite { get; set; }
		[JsonProperty("social_medias")]
		JsonDataLinkList[] SocialMedias { get; set; }
	}

	public interface IJsonShowData
	{
		[JsonProperty("title")]
		JsonDataText[] Title { get; set; }
		/// <summary>
		/// Artist and Place are ReferenceJsonData values, not the artist or place data itself.
		/// </summary>
		[JsonProperty("artist")]
		ReferenceJsonData Artist { get; set; }
		[JsonProperty("place")]
		ReferenceJsonData Place { get; set; }
		/// <summary>
		/// Kept as the raw JSON string; nothing here parses it into a date.
		/// </summary>
		[JsonProperty("date")]
		string Date { get; set; }
		[JsonProperty("ticket")]
		JsonDataLink Ticket { get; set; }
		[JsonProperty("is_full")]
		bool IsFull { get; set; }
		[JsonProperty("is_free")]
		bool IsFree { get; set; }
		[JsonProperty("sponsor_image")]
		JsonDataImage SponsorImage { get; set; }
	}

	public interface IJsonDomeData
	{
		[JsonProperty("text")]
		JsonDataText[] Text { get; set; }
		/// <summary>
		/// Gallery images are OuterImage entries, unlike the JsonDataImage used for single images
		/// elsewhere in this file.
		/// </summary>
		[JsonProperty("images")]
		OuterImage[] Images { get; set; }
	}

	public interface IJsonSpotifyPlaylistData
	{
		[JsonProperty("link")]
		JsonDataLink Link { get; set; }
	}
}
