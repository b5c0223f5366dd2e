/*
 * Holds the playlist link. Its string form is the URL, or "" when no link is set, unlike
 * DSSpotifyPlaylist.Url, which gives null.
 */
using PriveNo.Shared.Models;
using PriveNo.Shared.Models.Prismic;

namespace SolvoRio.Shared.Models
{
	public class JsonSpotifyPlaylistData : IJsonSpotifyPlaylistData
	{
		public JsonDataLink Link { get; set; }

		public override string ToString()
		{
			if (Link == null)
				return "";

			return Link.Url;
		}
	}
}
