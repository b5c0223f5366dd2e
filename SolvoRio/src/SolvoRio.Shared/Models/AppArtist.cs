/*
 * Adapts a deserialized artist document into the display model, turning reads into plain strings
 * or arrays with empty fallbacks. Each property reads the wrapped JSON on access, so nothing is
 * cached and every SocialMedias read builds a new array.
 */
using System.Collections.Generic;
using System.Linq;
using PriveNo.Shared.Models;
using PriveNo.Shared.Models.Prismic;

namespace SolvoRio.Shared.Models
{
	public class AppArtist : IAppArtist
	{
		private readonly JsonArtist JsonArtist;
		public string Id => JsonArtist.Id;
		/// <summary>
		/// Uses only the first rich-text block, and a null or empty Name array gives "". Data
		/// itself is read without a check and must be set.
		/// </summary>
		public string Name => JsonArtist.Data.Name != null && JsonArtist.Data.Name.Length > 0 ? JsonArtist.Data.Name[0].Text : "";
		public string ImageUrl => JsonArtist.Data.Image != null ? JsonArtist.Data.Image.Url : "";
		public string Description {
			get
			{
				string fullDescription = "";

				// Each block is followed by two newlines, including the last one: blocks A and B
				// give "A\n\nB\n\n".
				foreach (JsonDataText description in JsonArtist.Data.Description ?? new JsonDataText[0])
				{
					fullDescription += description;
					fullDescription += "\n\n";
				}

				return fullDescription;
			}
		}

		public string Subtext => JsonArtist.Data.Subtext != null && JsonArtist.Data.Subtext.Length > 0 ? JsonArtist.Data.Subtext[0].Text : "";

		public SocialMedia[] SocialMedias {
			get
			{
				List<SocialMedia> medias = new List<SocialMedia>();

				foreach (JsonDataLinkList jsonDataLinks in JsonArtist?.Data?.SocialMedias ?? new JsonDataLinkList[0])
				{
					medias.Add(new SocialMedia(jsonDataLinks.Link.Url));
				}

				// The order is list links, then Facebook, then website. The Facebook field is
				// added only when no list entry already has Type Facebook, while the website is
				// never deduplicated.
				if (JsonArtist.Data?.Facebook != null)
				{
					if (!string.IsNullOrEmpty(JsonArtist.Data?.Facebook.Url)){
						if (medias.FirstOrDefault(sm => sm.Type == SocialMediaType.Facebook) == null) {
							medias.Add(new SocialMedia(JsonArtist.Data?.Facebook.Url));
						}
					}
				}

				if (JsonArtist.Data?.WebSite != null)
				{
					if (!string.IsNullOrEmpty(JsonArtist.Data?.WebSite.Url))
					{
						medias.Add(new SocialMedia(JsonArtist.Data?.WebSite.Url));
					}
				}

				return medias.ToArray();
			}
		}

		public AppArtist(JsonArtist jsonData)
		{
			JsonArtist = jsonData;
		}



		public override string ToString() => Name;
	}
}
