/*
 * Static image constants addressed by asset path, plus a lookup from social media type to icon.
 * Each image is created once, when the class is first used, and is then shared by every caller.
 */
using System;
using SolvoRio.Shared.Theme;
using PriveNo.Shared;
using PriveNo.Shared.Models;
using PriveNo.Shared.Theme;
using PriveNo.Shared.Util;

namespace SolvoRio.Shared.Resources
{
	[Obsolete("Use AppTheme instead")]
	public static class AppImageSet_OLD
	{
		/// <summary>
		/// Paths are plain strings, so renaming a file here or on disk is not caught at build time.
		/// </summary>
		public static readonly ILFImage LogoWhite = new LFImage("images/logo-white.png");
		public static readonly ILFImage LogoWideWhite = new LFImage("images/logo-wide-white.png");
		/// <summary>
		/// AppTopBarTheme reads BackButton and LogoWideWhite, so changing either changes the top
		/// bar.
		/// </summary>
		public static readonly ILFImage BackButton = new LFImage("images/back_button.png");
		public static readonly ILFImage MainMenuLogo = new LFImage("images/main-menu-logo.png");
		public static readonly ILFImage MainMenuBackground = new LFImage("images/main-menu-background.png");
		public static readonly ILFImage MainMenuScheduleIcon = new LFImage("images/icon-schedule.png");
		public static readonly ILFImage MainMenuNewsIcon = new LFImage("images/icon-news.png");
		public static readonly ILFImage MainMenuMapIcon = new LFImage("images/icon-map.png");
		public static readonly ILFImage MainMenuListeningIcon = new LFImage("images/icon-listening.png");
		public static readonly ILFImage MainMenuTicketsIcon = new LFImage("images/icon-tickets.png");
		public static readonly ILFImage MainMenuDomeIcon = new LFImage("images/icon-dome.png");
		public static readonly ILFImage MainMenuInfosIcon = new LFImage("images/icon-infos.png");

		/// <summary>
		/// The social icons are private and reachable only through IconForSocialMedia.
		/// </summary>
		private static readonly ILFImage FacebookIcon = new LFImage("images/socialmedias/facebook.png");
		private static readonly ILFImage TwitterIcon = new LFImage("images/socialmedias/twitter.png");
		private static readonly ILFImage InstagramIcon = new LFImage("images/socialmedias/instagram.png");
		private static readonly ILFImage YoutubeIcon = new LFImage("images/socialmedias/youtube.png");
		private static readonly ILFImage SpotifyIcon = new LFImage("images/socialmedias/spotify.png");
		private static readonly ILFImage BandcampIcon = new LFImage("images/socialmedias/bandcamp.png");
		private static readonly ILFImage SoundcloudIcon = new LFImage("images/socialmedias/soundcloud.png");
		private static readonly ILFImage TikTokIcon = new LFImage("images/socialmedias/tiktok.png");
		private static readonly ILFImage SnapchatIcon = new LFImage("images/socialmedias/snapchat.png");
		private static readonly ILFImage WebSiteIcon = new LFImage("images/socialmedias/website.png");

		/// <summary>
		/// Maps each listed type to its icon. Other, and any value not listed (including casts of
		/// unknown numbers), falls back to the website icon.
		/// </summary>
		public static ILFImage IconForSocialMedia(SocialMediaType socialMedia)
		{
			switch (socialMedia)
			{
				case SocialMediaType.Facebook: return FacebookIcon;
				case SocialMediaType.Twitter: return TwitterIcon;
				case SocialMediaType.Instagram: return InstagramIcon;
				case SocialMediaType.Youtube: return YoutubeIcon;
				case SocialMediaType.Spotify: return SpotifyIcon;
				case SocialMediaType.Bandcamp: return BandcampIcon;
				case SocialMediaType.Soundcloud: return SoundcloudIcon;
				case SocialMediaType.TikTok: return TikTokIcon;
				case SocialMediaType.Snapchat: return SnapchatIcon;
				case SocialMediaType.Other:
				default: return WebSiteIcon;
			}
		}
	}
}
