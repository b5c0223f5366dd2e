/*
 * Wraps a Prismic news document and exposes fields ready for display. It reads the JSON on every
 * access and substitutes empty strings when the title, image or link is missing. Date and time
 * come from the document's first publication time and are formatted in French Canadian style.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using PriveNo.Shared.Models.Prismic;
using PriveNo.Shared.Theme;

namespace PriveNo.Shared.Models
{
	[SuppressMessage("ReSharper", "VirtualMemberNeverOverridden.Global")]
	[SuppressMessage("ReSharper", "UseStringInterpolation")]
	[SuppressMessage("ReSharper", "StringLiteralTypo")]
	public class News : INews
	{
		private readonly JsonNews JsonNews;
		public string Id
		{
			get
			{
				return JsonNews.Id;
			}
		}
		public virtual string Title
		{
			get
			{
				// Only the first rich-text block of the title is used.
				if (JsonNews.Data.Title == null || JsonNews.Data.Title.Length == 0)
				{
					return "";
				}
				return JsonNews.Data.Title[0].Text;
			}
		}

		public virtual string Text
		{
			get
			{
				string text = "";
				// Paragraphs are joined with a blank line, so blocks A, B and C become
				// "A\n\nB\n\nC". A null block adds nothing but still gets its separator.
				JsonDataText[] texts = JsonNews.Data.Text ?? Array.Empty<JsonDataText>();
				for(int i = 0; i < texts.Length; i++) {
					text += texts[i]?.ToString();
					if(i < texts.Length - 1)
						text += "\n\n";
				}
				return text;
			}
		}

		public virtual string ImageUrl
		{
			get
			{
				if (JsonNews.Data.Image == null)
				{
					return "";
				}
				return JsonNews.Data.Image.Url;
			}
		}

        public virtual DateTime FirstPublicationDateTime 
        {
            get
            {
                return JsonNews.FirstPublicationDate;
            }
        }

        public virtual string Link
        {
            get
            {
                if(JsonNews.Data.Link == null)
                {
                    return "";
                }
                return JsonNews.Data.Link.Url;
            }
        }

        public virtual ILFString FormattedDateTime 
        {
            get
            {
                return new LFString($"{FormattedDate}, {FormattedTime}");
            }
        }

        public virtual ILFString FormattedDate 
        {
            get
            {
                // Month names come out as lower-case French words, and the day is not zero-padded.
                CultureInfo frenchCA = new CultureInfo("fr-CA");

                return new LFString(FirstPublicationDateTime.ToString("d MMMM yyyy", frenchCA) ?? "");
            }
        }

        public virtual ILFString FormattedTime 
        {
            get
            {
                // The hour is not padded but the minute is, so 9:05 becomes "9h05".
                return new LFString($"{FirstPublicationDateTime.Hour}h{FirstPublicationDateTime.Minute.ToString("00")}");
            }
        }

        public News(JsonNews jsonData)
        {
            this.JsonNews = jsonData;
        }

        public override string ToString()
        {
            return Title;
        }

        public bool HasLink()
        {
            // True only when the link Url is neither null nor empty.
            return !String.IsNullOrEmpty(Link);
        }
	}

    public class JsonNews : PrismicJson<JsonNewsData> { }
	public class JsonNewsData : IJsonNewsData
	{
		public JsonDataText[] Title { get; set; }
        public JsonDataText[] Text { get; set; }
		public JsonDataImage Image { get; set; }
        public JsonDataLink Link { get; set; }
		public override string ToString()
		{
			if(Title == null || Title.Length == 0) {
				return "";
			}
			return Title[0]?.Text;
		}
	}
}
