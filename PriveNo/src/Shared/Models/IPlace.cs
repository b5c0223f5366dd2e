/*
 * A map place with id, name, number, coordinate and place type.
 */
namespace PriveNo.Shared.Models
{
    public interface IPlace
    {
        string Id { get; }
        string Name { get; }
        int Number { get; }
        Coordinate Coordinate { get; }
        ePlaceType Type { get; }
    }
}
