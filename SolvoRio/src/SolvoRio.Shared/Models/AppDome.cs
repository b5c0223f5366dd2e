/*
 * Wraps the dome content document and exposes its paragraphs as one string and its images as URL
 * and size pairs. The parameterless constructor leaves no document, which gives empty text, an
 * empty gallery and the name "Dome".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PriveNo.Shared.Models;
using PriveNo.Shared.Util;

namespace SolvoRio.Shared.Models
{
	public class AppDome : IAppDome
	{
		private readonly JsonDome JsonDome;

		public string Text
		{
			get
			{
				string fullText = "";

				if (JsonDome != null && JsonDome.Data != null && JsonDome.Data.Text != null)
				{
					var text = JsonDome.Data.Text ?? new PriveNo.Shared.Models.Prismic.JsonDataText[0];
					// Separators go only between blocks, and a null block adds nothing: A, null, C
					// yields "A\n\n\n\nC".
					for (int i = 0; i < text.Length; i++)
					{
						fullText += text[i]?.ToString();

						if (i < text.Length - 1)
						{
							fullText += "\n\n";
						}
					}
				}
				return fullText;
			}
		}

		public Tuple<string, Size>[] ImageGalleryPaths
		{
			get
			{
				List<Tuple<string, Size>> imageGallery = new List<Tuple<string, Size>>();
				if (JsonDome != null && JsonDome.Data != null && JsonDome.Data.Images != null)
				{
					foreach (var image in JsonDome.Data.Images)
					{
						// Entries without an image are skipped. Dimensions is read unchecked and
						// must be present whenever Image is.
						if (image != null && image.Image != null)
							imageGallery.Add(new Tuple<string, Size>(image.Image.Url, new Size(image.Image.Dimensions.Width, image.Image.Dimensions.Height)));
					}
				}

				return imageGallery.ToArray();
			}
		}

		public AppDome()
		{

		}

		public AppDome(JsonDome jsonData)
		{
			JsonDome = jsonData;
		}

		public override string ToString()
		{
			// Text longer than 20 characters gives its first 20 plus "[...]"; shorter text or no
			// text gives "Dome".
			if (!string.IsNullOrEmpty(Text) && Text.Length > 20)
			{
				return Text?.Substring(0, 20) + "[...]";
			}

			return "Dome";
		}
	}

}
