/*
 * Binds the generic document wrapper to playlist data, giving playlist documents their own type.
 */
using PriveNo.Shared.Models;
using PriveNo.Shared.Models.Prismic;

namespace SolvoRio.Shared.Models
{
	public class JsonSpotifyPlaylist : PrismicJson<JsonSpotifyPlaylistData>
	{

	}
}
