/*
 * Supplies the app's icons and placeholder image to the shared theme, each created once per image
 * set instance from an asset path.
 */
using PriveNo.Shared;
using PriveNo.Shared.Theme;
using PriveNo.Shared.Theme.App;

namespace SolvoRio.Shared.Theme
{
	public class AppImageSet : LFImageSet, ILFImageSet
	{
		/// <summary>
		/// BellFooterTheme reads this through LFTheme.Instance.ImageSet, so it appears only when
		/// this set belongs to the active theme.
		/// </summary>
		public override ILFImage BellIcon { get; } = new LFImage("images/logo-bell-white.png");

		public override ILFImage LinkHint { get; } = new LFImage("images/logo_news_link_hint.png");

		public override ILFImage ScheduleFilterIcon { get; } = new LFImage("images/icon-filter.png");

		/// <summary>
		/// Icon for favorite. Fully filled.
		/// </summary>
		public override ILFImage FavoriteIconFull { get; } = new LFImage("images/favorite.png");

		/// <summary>
		/// Icon for favorite. Without Fill.
		/// </summary>
		public override ILFImage FavoriteIconEmpty { get; } = new LFImage("images/not_favorite.png");

        protected override ILFImage DefaultPlaceholder { get; } = new LFImage("images/placeholder.png");
	}
}
