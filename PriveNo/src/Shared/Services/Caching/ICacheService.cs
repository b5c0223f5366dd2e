/*
 * A cache entry that can be written and read as a string or as bytes, checked for existence,
 * validity or expiry, and deleted.
 */
namespace PriveNo.Shared.Services.Caching
{
    public interface ICacheService
    {
        void Create(string stringData);
        void Create(byte[] data);
        byte[] GetAsByteArray();
        string GetAsString();
        bool Valid();
        bool Exists();
        bool Expired();
        void Delete();
    }
}
