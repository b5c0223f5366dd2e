/*
 * Artist document fields, each optional; the rich-text fields are arrays of blocks, and AppArtist
 * reads the first block of Name and Subtext.
 */
using PriveNo.Shared.Models;
using PriveNo.Shared.Models.Prismic;

namespace SolvoRio.Shared.Models
{
	public class JsonArtistData : IJsonArtistData
	{
		public JsonDataText[] Name { get; set; }
		public JsonDataImage Image { get; set; }
		public JsonDataText[] Description { get; set; }
		public JsonDataText[] Subtext { get; set; }
		public JsonDataLink Facebook { get; set; }
		public JsonDataLink WebSite { get; set; }
		public JsonDataLinkList[] SocialMedias { get; set; }

		public override string ToString()
		{
			// A missing or empty Name gives "", while a null first block gives null.
			if (Name == null || Name.Length == 0)
				return "";
			return Name[0]?.Text;
		}
	}
}
