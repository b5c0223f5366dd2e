/*
 * Show fields as stored: title blocks, artist and place references by Id, an unparsed date string
 * that PrismicShow parses, a ticket link, flags and a sponsor image.
 */
using PriveNo.Shared.Models.Prismic;

namespace SolvoRio.Shared.Models
{
	public class JsonShowData : JsonShow, IJsonShowData
	{
		public JsonDataText[] Title { get; set; }
		public ReferenceJsonData Artist { get; set; }
		public ReferenceJsonData Place { get; set; }
		public string Date { get; set; }
		public JsonDataLink Ticket { get; set; }
		public bool IsFull { get; set; }
		public bool IsFree { get; set; }
		public JsonDataImage SponsorImage { get; set; }

		public override string ToString() => Artist.ToString();
	}
}
