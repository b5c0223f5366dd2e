/*
 * Place categories stored as uint with explicit values 0 to 16 and Unknown at 255, so each value
 * stays fixed if members are reordered.
 */
namespace PriveNo.Shared.Models
{
    public enum ePlaceType : uint
    {
        Ticket = 0,
        Scene = 1,
        Animation = 2,

        Toilet = 3,
        Parking = 4,
        Food = 5,
        WaterStation = 6,
        MegotStation = 7,
        Lodging = 8,
        Recharge = 9,
        Shuttle = 10,
        Red = 11,
        Yellow = 12,
        Green = 13,
        Blue = 14,
        DarkBlue = 15,
        SuperFan = 16,

        Unknown = 255
    }
}
