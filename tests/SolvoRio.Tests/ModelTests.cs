/*
 * Unit checks of model classes built straight from JSON model objects, without the phone. They
 * cover place type and number, social media type and name taken from a URL, YouTube video id
 * extraction, and an artist's social media list.
 */
using PriveNo.Shared.Models;
using PriveNo.Shared.Models.Prismic;
using SolvoRio.Shared.Models;

namespace SolvoRio.Tests;

public class ModelTests
{
    /// <summary>
    /// Builds a place with a fixed id and name; only its type text and number vary.
    /// </summary>
    private static PrismicPlace Place(string type, object number) =>
        new(new JsonPlace { Id = "p", Data = new JsonPlaceData { Name = TestApp.Text("Lieu"), Type = type, Number = number } });

    [Fact]
    public void PrismicPlace_TypeFromItsName_NumberOnlyForScenes()
    {
        // "Scène" with number "3" gives Scene with 3.
        Assert.Equal((ePlaceType.Scene, 3), (Place("Scène", "3").Type, Place("Scène", "3").Number));
        // The same number on a Toilettes place gives 1, so the number is kept only for scenes.
        Assert.Equal((ePlaceType.Toilet, 1), (Place("Toilettes", "3").Type, Place("Toilettes", "3").Number));
        // A name that matches no type gives Unknown, even with a null number.
        Assert.Equal(ePlaceType.Unknown, Place("Bar", null).Type);
    }

    [Fact]
    public void SocialMedia_TypeFromUrl_AndYoutubeVideoId()
    {
        // The host is matched without regard to case.
        Assert.Equal(SocialMediaType.Instagram, new SocialMedia("https://www.INSTAGRAM.com/alaclair").Type);
        Assert.Equal(SocialMediaType.Other, new SocialMedia("https://alaclair.example").Type);
        // A URL of unknown type is named "Site web".
        Assert.Equal("Site web", new SocialMedia("https://alaclair.example").Name.Value);
        // The id is the value of v, cut off before the next "&" parameter.
        Assert.Equal("dQw4w9WgXcQ", new YoutubeMedia("https://www.youtube.com/watch?v=dQw4w9WgXcQ&t=42").GetVideoId());
        // A URL with no v parameter gives an empty id.
        Assert.Equal("", new YoutubeMedia("https://www.youtube.com/@alaclair").GetVideoId());
    }

    [Fact]
    public void AppArtist_SocialMedias_FacebookNotTwice_WebsiteAdded()
    {
        static JsonDataLink Link(string url) => new() { Type = "Web", Url = url };
        var artist = new AppArtist(new JsonArtist
        {
            Data = new JsonArtistData
            {
                SocialMedias = new[] { new JsonDataLinkList { Link = Link("https://facebook.com/alaclair") }, new JsonDataLinkList { Link = Link("https://open.spotify.com/artist/1") } },
                Facebook = Link("https://facebook.com/other"),
                WebSite = Link("https://alaclair.example"),
            }
        });

        // The Facebook link in the list comes first. The separate Facebook field is not added
        // again, although its URL differs. The website is appended last, as Other.
        Assert.Equal(new[] { SocialMediaType.Facebook, SocialMediaType.Spotify, SocialMediaType.Other }, artist.SocialMedias.Select(m => m.Type));
        Assert.Equal("https://alaclair.example", artist.SocialMedias[2].Url);
        // An artist with no data gets an empty list rather than null.
        Assert.Empty(new AppArtist(new JsonArtist { Data = new JsonArtistData() }).SocialMedias);
    }
}
