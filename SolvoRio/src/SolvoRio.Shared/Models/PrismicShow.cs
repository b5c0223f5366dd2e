/*
 * Reads show fields straight from the JSON document on each access and supplies empty strings for
 * a missing title, ticket or sponsor image. AppShow copies these values once.
 */
using System;
using PriveNo.Shared.Models;

namespace SolvoRio.Shared.Models
{
	public class PrismicShow : Show
	{
		private readonly JsonShow JsonShow;

		public PrismicShow(JsonShow jsonShow)
		{
			JsonShow = jsonShow;
		}

		public override string Id => JsonShow.Id;

		public override string Name => JsonShow.Data.Title != null && JsonShow.Data.Title.Length > 0 ? JsonShow.Data.Title[0].Text : "";

		public string ArtistId => JsonShow.Data.Artist.Id;

		public string PlaceId => JsonShow.Data.Place.Id;

		public override DateTime DateTime
		{
			get
			{
				// A missing or unparsable date, read in the current culture, yields
				// DateTime.MinValue instead of an error.
				DateTime.TryParse(JsonShow.Data.Date, out DateTime date);
				return date;
			}
		}

		public string TicketUrl => JsonShow.Data.Ticket != null ? JsonShow.Data.Ticket.Url : "";

		public override bool IsFull => JsonShow.Data.IsFull;

		public override bool IsFree => JsonShow.Data.IsFree;

		public override string SponsorImageUrl => JsonShow.Data.SponsorImage != null ? JsonShow.Data.SponsorImage.Url : "";

		/// <summary>
		/// Gives the two reference Ids, for example "a1 | p2".
		/// </summary>
		public override string ToString() => JsonShow.Data.Artist.Id + " | " + JsonShow.Data.Place.Id;
	}
}
