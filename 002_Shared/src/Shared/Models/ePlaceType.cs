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

        Unknown = 255
    }
}
