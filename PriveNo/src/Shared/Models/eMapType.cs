/*
 * Map display types as uint, with Unknown fixed at 255.
 */
namespace PriveNo.Shared.Models
{
    public enum eMapType : uint
    {
        Standard = 0,
        Satellite = 1,

        Unknown = 255
    }
}
