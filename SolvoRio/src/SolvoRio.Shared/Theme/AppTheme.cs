/*
 * Assembles the app's fonts, images and colors into one theme, and builds a fresh top bar or
 * footer theme for each request.
 */
using System;
using PriveNo.Shared.Theme;
using PriveNo.Shared.Theme.App;
using PriveNo.Shared.Theme.Widgets;

namespace SolvoRio.Shared.Theme
{
	public class AppTheme : LFTheme
	{
		public override ITopBarTheme GetTopBarTheme(Action backAction) => new AppTopBarTheme(backAction);

		/// <summary>
		/// The footer reads LFTheme.Instance when it is built, so that instance must be set first.
		/// </summary>
		public override IFooterTheme GetFooterTheme() => new BellFooterTheme();

		#region ILFTheme implementation

		public override ILFFontCatalogue FontCatalogue { get; } = new AppFontCatalogue();
		public override ILFImageSet ImageSet { get; } = new AppImageSet();
		public override ILFColorPalette ColorPalette { get; } = new AppColorPalette();

		#endregion
	}
}
