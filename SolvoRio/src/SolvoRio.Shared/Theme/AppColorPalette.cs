/*
 * Supplies the app's colors to the shared theme: a color for each map pin type and fixed values
 * for backgrounds, news cells, map buttons, info cells and credits. Property values are set once,
 * when the palette is created, mostly from AppColor, so the main background and map button follow
 * PrimaryColor.
 */
using PriveNo.Shared.Models;
using PriveNo.Shared.Theme;
using PriveNo.Shared.Theme.App;
using PriveNo.Shared.Theme.Widgets;
using PriveNo.Shared.Util;
using SolvoRio.Shared.Resources;

namespace SolvoRio.Shared.Theme
{
	public class AppColorPalette : LFColorPalette, ILFColorPalette
	{
		/// <summary>
		/// Blue and DarkBlue pins use inline RGB values rather than AppColor.Blue, and any type not
		/// listed here gets black.
		/// </summary>
		public override ILFColor MapPinColorForType(ePlaceType type)
		{
			switch(type)
			{
				case ePlaceType.Red: return AppColor.Red;
				case ePlaceType.Yellow: return AppColor.Yellow;
				case ePlaceType.Green: return AppColor.Green;
				case ePlaceType.Blue: return new LFColor(30, 190, 245);
				case ePlaceType.DarkBlue: return new LFColor(25, 55, 115);
				case ePlaceType.SuperFan: return AppColor.DarkGray;
				default: return LFColor.Black;
			}
		}

		#region ILFColorPalette implementation

		/// <summary>
		/// BellColor, which the footer reads, is not overridden here and comes from the base
		/// palette.
		/// </summary>
		public override ILFColor MainBackgroundColor { get; } = AppColor.PrimaryColor;

		public override ILFColor NewsCellDateTimeColor { get; } = AppColor.Blue;

		public override ILFColor NewsCellTitleColor { get; } = AppColor.Blue;

		public override ILFColor NewsCellTextColor { get; } = AppColor.Blue;

		public override ILFColor NewsCellSeparatorColor { get; } = new LFColor(AppColor.Blue, 50);

		public override ILFColor MapButtonTitleColor { get; } = LFColor.White;

		public override ILFColor MapButtonBackgroundColor { get; } = AppColor.PrimaryColor;

		public override ILFColor MapPinTitleColor { get; } = LFColor.White;

		public override ILFColor InfosHeaderBackgroundColor { get; } = AppColor.Blue;

		public override ILFColor InfosHeaderTextColor { get; } = LFColor.White;

		public override ILFColor InfosCellBackgroundColor { get; } = LFColor.Clear;

		public override ILFColor InfosCellTextColor { get; } = AppColor.Blue;

		public override ILFColor CreditsTextColor { get; } = LFColor.White;

		#endregion
	}
}
