/*
 * Models map locations and social-media links. Places are either plain Place objects or
 * PrismicPlace wrappers that read Prismic JSON (JsonPlace/JsonPlaceData), map French category
 * labels to ePlaceType and fall back to defaults when fields are missing. Map keeps the full list
 * handed to UpdatePlaceList and builds a new filtered list on every property read, sorting scenes
 * and animations by Number. SocialMedia sorts a URL into a type by keyword, and YoutubeMedia pulls
 * the v= query value out of a URL.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PriveNo.Shared.Models.Prismic;

namespace PriveNo.Shared.Models
{
    public class Coordinate
    {
        public double Latitude { get; set; }
        public double Longitude { get; set; }

        public Coordinate() { }

        public Coordinate(double latitude, double longitude)
        {
            this.Latitude = latitude;
            this.Longitude = longitude;
        }

        /// <summary>
        /// Copies the values, so later changes to the JSON object don't affect this Coordinate.
        /// </summary>
        public Coordinate(IJsonDataCoordinate coordinate)
        {
            Latitude = coordinate.Latitude;
            Longitude = coordinate.Longitude;
        }

        public override string ToString()
        {
            // Numbers are formatted with the current culture, so the decimal separator may be a
            // comma, as in "(45,5, -73,6)".
            return $"({Latitude}, {Longitude})";
        }
    }

    /// <summary>
    /// The defaults keep every property non-null. Number defaults to 1, the same fallback that
    /// PrismicPlace uses.
    /// </summary>
    public class Place : IPlace
    {
        public string Id { get; set; } = "";
        public string Name { get; set; } = "";
        public int Number { get; set; } = 1;
        public Coordinate Coordinate { get; set; } = new Coordinate();
        public ePlaceType Type { get; set; } = ePlaceType.Unknown;

    }

    /// <summary>
    /// Keeps no state of its own: every property reads the wrapped JSON again on each access.
    /// </summary>
    public class PrismicPlace : IPlace
    {
        private readonly JsonPlace JsonPlace;

        public string Id 
        {
            get
            {
                return JsonPlace.Id;
            }
        }

        public string Name
        {
            get 
            {
                // Name is a rich-text array, and only the first block's Text is used. A null or
                // empty array gives "".
                if(JsonPlace.Data.Name == null || JsonPlace.Data.Name.Length == 0)
                {
                    return "";
                }
                return JsonPlace.Data.Name[0].Text;
            }
        }
        
        public Coordinate Coordinate
        {
            get 
            {
                if(JsonPlace.Data.Coordinate == null)
                {
                    // A missing coordinate becomes (0, 0) instead of null, and each read returns a
                    // new object.
                    return new Coordinate();
                }
                return new Coordinate(JsonPlace.Data.Coordinate);
            }
        }

        public int Number 
        {
            get
            {
                // A number applies only to scenes. Other types, or a missing value, give 1.
                // Convert.ToInt32 accepts a boxed JSON integer or a numeric string, so 3 or "3"
                // both give 3. A non-numeric string throws a FormatException.
                if(JsonPlace.Data != null && JsonPlace.Data.Number != null && ePlaceType.Scene == this.Type)
                {
                    return Convert.ToInt32(JsonPlace.Data.Number);
                }
                return 1;
            }
        }

        public ePlaceType Type 
        {
            get
            {
                if (JsonPlace.Data != null)
                {
                    return PlaceTypeForString(JsonPlace.Data.Type);
                }
                return ePlaceType.Unknown;
            }
        }

        /// <summary>
        /// Labels must match exactly, including the accent and the typographic apostrophe in
        /// "Stations d’eau". Any other string, null included, gives Unknown. This mapping never
        /// produces Ticket, Food, MegotStation, Lodging or Recharge.
        /// </summary>
        public static ePlaceType PlaceTypeForString(string placeTypeString)
        {
            switch (placeTypeString)
            {
                case "Scène":
                    return ePlaceType.Scene;
                case "Animations":
                    return ePlaceType.Animation;
                case "Stationnements":
                    return ePlaceType.Parking;
                case "Stations d’eau":
                    return ePlaceType.WaterStation;
                case "Toilettes":
                    return ePlaceType.Toilet;
                case "Navettes":
                    return ePlaceType.Shuttle;
                default:
                    return ePlaceType.Unknown;
            }
        }

        public PrismicPlace(JsonPlace jsonData)
        {
            this.JsonPlace = jsonData;
        }

        public override string ToString()
        {
            return $"{Type} - {Name}";
        }
    }

    public class JsonPlace : PrismicJson<JsonPlaceData> { }
	public class JsonPlaceData : IJsonPlaceData
	{
		public JsonDataText[] Name { get; set; }
		public JsonDataCoordinate Coordinate { get; set; }
		public string Type { get; set; }
        /// <summary>
        /// Declared as object so that the JSON value can arrive as either a number or a string.
        /// PrismicPlace.Number converts it.
        /// </summary>
        public object Number { get; set; }
		public override string ToString()
		{
			if(Name == null || Name.Length == 0) {
				return "";
			}
			// If the first entry is null, this returns null instead of "".
			return Name[0]?.Text;
		}
	}

    public class YoutubeMedia : SocialMedia
    {
        public YoutubeMedia(string url) : base(url) { }
        public string GetVideoId()
        {
            try
            {
                var match = System.Text.RegularExpressions.Regex.Match(Url, @"v=([^&]+)");
                if (match.Success)
                {
                    return match.Groups[1].Value;
                }
            }
            catch (Exception) { }

            return "";
        }
    }

    public class SocialMedia
    {
        public string Url { get; private set; }
        public SocialMediaType Type { get; private set; }

        public Theme.ILFString Name
        {
            get
            {
                // Known platforms use the enum value as their label; anything else is shown as
                // "Site web".
                if(Type != SocialMediaType.Other)
                {
                    return new Theme.LFString(Type);
                }
                else
                {
                    return new Theme.LFString("Site web");
                }
            }
        }

        public SocialMedia(string url)
        {
            Initialize(url);
        }

        private void Initialize(string url)
        {
            Url = url;
            Type = FindType(url);
        }

        public SocialMediaType FindType(string url)
        {
            var lfUrl = new Theme.LFString(url);
            // Checks run in this fixed order and the first match wins. Each check is a
            // case-insensitive substring search anywhere in the URL, so a URL that contains both
            // "facebook" and "youtube" is classed as Facebook.
            if (lfUrl.ContainsIgnoreCase("facebook"))
            {
                return SocialMediaType.Facebook;
            }
            else if (lfUrl.ContainsIgnoreCase("twitter"))
            {
                return SocialMediaType.Twitter;
            }
            else if (lfUrl.ContainsIgnoreCase("instagram"))
            {
                return SocialMediaType.Instagram;
            }
            else if (lfUrl.ContainsIgnoreCase("youtube"))
            {
                return SocialMediaType.Youtube;
            }
            else if (lfUrl.ContainsIgnoreCase("spotify"))
            {
                return SocialMediaType.Spotify;
            }
            else if (lfUrl.ContainsIgnoreCase("bandcamp"))
            {
                return SocialMediaType.Bandcamp;
            }
            else if (lfUrl.ContainsIgnoreCase("soundcloud"))
            {
                return SocialMediaType.Soundcloud;
            }
            else if (lfUrl.ContainsIgnoreCase("tiktok"))
            {
                return SocialMediaType.TikTok;
            }
            else if (lfUrl.ContainsIgnoreCase("snapchat"))
            {
                return SocialMediaType.Snapchat;
            }
            else
            {
                return SocialMediaType.Other;
            }
        }

        public override string ToString()
        {
            return $"{Type}";
        }
    }

    public class Map
    {
        public eMapType Type { get; set; }
        public List<IPlace> AllPlaces { get; private set; } = new List<IPlace>();
        public IPlace Ticket
        {
            get
            {
                // First() throws InvalidOperationException when no place has the Ticket type.
                return PlacesOfType(ePlaceType.Ticket).First();
            }
        }
        
        public List<IPlace> Scenes
        {
            get
            {
                return PlacesOfType(ePlaceType.Scene);
            }
        }
        
        public List<IPlace> Animation
        {
            get
            {
                return PlacesOfType(ePlaceType.Animation);
            }
        }
        
        public List<IPlace> Parking
        {
            get
            {
                return PlacesOfType(ePlaceType.Parking);
            }
        }

        public List<IPlace> Food
        {
            get
            {
                return PlacesOfType(ePlaceType.Food);
            }
        }
        
        public List<IPlace> WaterStation
        {
            get
            {
                return PlacesOfType(ePlaceType.WaterStation);
            }
        }
        
        public List<IPlace> Toilets
        {
            get
            {
                return PlacesOfType(ePlaceType.Toilet);
            }
        }
        public List<IPlace> MegotStation
        {
            get
            {
                return PlacesOfType(ePlaceType.MegotStation);
            }
        }
        public List<IPlace> Lodging
        {
            get
            {
                return PlacesOfType(ePlaceType.Lodging);
            }
        }
        public List<IPlace> Recharge
        {
            get
            {
                return PlacesOfType(ePlaceType.Recharge);
            }
        }

        public List<IPlace> Navette
        {
            get
            {
                return PlacesOfType(ePlaceType.Shuttle);
            }
        }

        public Map() { }

        public void UpdatePlaceList(List<IPlace> placeList)
        {
            // Stores the caller's list itself, not a copy, so later changes to that list show up
            // in every filter.
            AllPlaces = placeList;
        }

        /// <summary>
        /// Scans every place on each call, so each property read does a full pass. OrderBy is
        /// stable: numbers 3, 1, 1 come out as 1, 1, 3, and the two 1s keep their list order.
        /// </summary>
        private List<IPlace> PlacesOfType(ePlaceType filter)
        {
            List<IPlace> places = new List<IPlace>();
            foreach(IPlace place in AllPlaces)
            {
                if(place.Type == filter)
                {
                    places.Add(place);
                }
            }
            if (filter == ePlaceType.Scene || filter == ePlaceType.Animation)
            {
                places = places.OrderBy(place => place.Number).ToList();
            }
            return places;
        }

        public List<IPlace> PlacesForFilters(List<ePlaceType> filters)
        {
            List<IPlace> places = new List<IPlace>();
            foreach(ePlaceType filter in filters)
            {
                // Results are grouped by filter, in the order the filters are given, and each
                // group is sorted on its own. Listing the same filter twice adds its places twice.
                places.AddRange(PlacesOfType(filter));
            }

            return places;
        }

        public List<ePlaceType> FiltersAvailable()
        {
            List<ePlaceType> types = new List<ePlaceType>();
            foreach(IPlace place in AllPlaces)
            {
                // Yields each type once, in the order it first appears among the places.
                if (!types.Contains(place.Type))
                {
                    types.Add(place.Type);
                }
            }

            return types;
        }
    }
}
