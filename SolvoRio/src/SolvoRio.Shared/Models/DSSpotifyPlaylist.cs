/*
 * Exposes a playlist document's link URL, which is null when the document, its data or its link is
 * missing.
 */
namespace SolvoRio.Shared.Models
{
	public class DSSpotifyPlaylist : IDSSpotifyPlaylist
	{
		private readonly JsonSpotifyPlaylist Json;

		public string Url => Json?.Data?.Link?.Url;

		public DSSpotifyPlaylist() : this(new JsonSpotifyPlaylist())
		{

		}

		public DSSpotifyPlaylist(JsonSpotifyPlaylist json)
		{
			Json = json;
		}

		public override string ToString() => Url;
	}
}
