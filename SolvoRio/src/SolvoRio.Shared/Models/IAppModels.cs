/*
 * Read-only views of the app's content: an artist, a show that adds an artist, a place and a
 * ticket link to IShow, a dome page with text and sized gallery images, and a playlist link.
 */
using PriveNo.Shared.Models;
using PriveNo.Shared.Util;

namespace SolvoRio.Shared.Models
{
	public interface IAppArtist
	{
		string Id { get; }
		string Name { get; }
		string ImageUrl { get; }
		string Description { get; }
		string Subtext { get; }
		SocialMedia[] SocialMedias { get; }
	}

	public interface IAppShow : IShow
	{
		IAppArtist Artist { get; }
		IPlace Place { get; }
		string TicketUrl { get; }
	}

	public interface IAppDome
	{
		string Text { get; }
		Tuple<string, Size>[] ImageGalleryPaths { get; }
	}

	public interface IDSSpotifyPlaylist
	{
		string Url { get; }
	}
}
