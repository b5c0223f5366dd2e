/*
 * Dome fields are text blocks plus images, each image nested one level inside OuterImage, which
 * AppDome unwraps.
 */
using PriveNo.Shared.Models.Prismic;

namespace SolvoRio.Shared.Models
{
	public class JsonDomeData : IJsonDomeData
	{
        public JsonDataText[] Text { get; set; }
		public OuterImage[] Images { get; set; }
	}

	public class OuterImage
	{
		public JsonDataImage Image { get; set; }
	}
}
