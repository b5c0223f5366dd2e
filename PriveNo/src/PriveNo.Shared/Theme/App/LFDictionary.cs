/*
 * Supplies default French labels for map types, place types and map buttons; every member is
 * virtual, so a subclass can replace individual texts. The three methods build a new LFString per
 * call, while the two button titles are created once per instance.
 */
using PriveNo.Shared.Models;

namespace PriveNo.Shared.Theme.App
{
    public class LFDictionary : ILFDictionary
    {
        public virtual ILFString GetTitleForMapType(eMapType mapType)
        {
            // Any map type other than Satellite is titled Standard.
            if (mapType == eMapType.Satellite)
            {
                return new LFString("Satellite");
            }

            return new LFString("Standard");
        }

        public virtual ILFString GetNameForPlaceType(ePlaceType type)
        {
            // Place types without an arm get an empty LFString.
            return type switch
            {
                ePlaceType.Ticket => new LFString("Billetterie"),
                ePlaceType.Scene => new LFString("Scènes"),
                ePlaceType.Animation => new LFString("Animations"),
                ePlaceType.Toilet => new LFString("Toilettes"),
                ePlaceType.Parking => new LFString("Stationnements"),
                ePlaceType.Food => new LFString("Nourriture"),
                ePlaceType.WaterStation => new LFString("Eau"),
                ePlaceType.MegotStation => new LFString("Stations de mégots"),
                ePlaceType.Lodging => new LFString("Hébergement"),
                ePlaceType.Recharge => new LFString("Stations de recharge"),
                ePlaceType.Shuttle => new LFString("Navettes"),
                _ => new LFString(),
            };
        }

        public virtual ILFString GetAbbreviationForPlaceType(ePlaceType type)
        {
            // Abbreviations mostly take the leading letters of the names above: Scènes gets Sc so
            // it differs from the S of Stationnements, while MegotStation and Recharge use M and R
            // taken from later words.
            return type switch
            {
                ePlaceType.Ticket => new LFString("B"),
                ePlaceType.Scene => new LFString("Sc"),
                ePlaceType.Animation => new LFString("A"),
                ePlaceType.Toilet => new LFString("T"),
                ePlaceType.Parking => new LFString("S"),
                ePlaceType.Food => new LFString("Nou"),
                ePlaceType.WaterStation => new LFString("Eau"),
                ePlaceType.MegotStation => new LFString("M"),
                ePlaceType.Lodging => new LFString("H"),
                ePlaceType.Recharge => new LFString("R"),
                ePlaceType.Shuttle => new LFString("N"),
                _ => new LFString(),
            };
        }

        public virtual ILFString MapLegendButtonTitle { get; } = new LFString("Légende");
        public virtual ILFString MapFilterButtonTitle { get; } = new LFString("Filtres");
    }
}
