/*
 * Combines a parsed show with the artist and place passed in, copying the show's values once at
 * construction so later reads never touch the JSON. Type and Scene are null when the artist or
 * place is null.
 */
using System;
using PriveNo.Shared.Models;

namespace SolvoRio.Shared.Models
{
	public class AppShow : Show, IAppShow
	{
		public IAppArtist Artist { get; }
		public IPlace Place { get; }
		public string TicketUrl { get; }

		public AppShow(IAppArtist artist, IPlace place, PrismicShow show)
		{
			Id = show.Id;
			Name = show.Name;
			Artist = artist;
			Place = place;
			DateTime = show.DateTime;
			TicketUrl = show.TicketUrl;
			IsFull = show.IsFull;
			IsFree = show.IsFree;
			SponsorImageUrl = show.SponsorImageUrl;
		}

		public override string Type => Artist?.Subtext;

		public override string Scene => Place?.Name;

		public override string ToString() => Name;
	}
}
