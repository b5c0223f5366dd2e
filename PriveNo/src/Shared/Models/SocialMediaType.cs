/*
 * Supported social media kinds. Other is fixed at 255, apart from the sequential values 0 to 8.
 */
namespace PriveNo.Shared.Models
{
    public enum SocialMediaType
    {
        Facebook,
        Twitter,
        Instagram,
        Youtube,
        Spotify,
        Bandcamp,
        Soundcloud,
        TikTok,
        Snapchat,
        Other = 255
    }
}
