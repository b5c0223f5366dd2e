/*
 * Returns a boolean looked up by a string id.
 */
namespace PriveNo.Shared.Services.Fetchers
{
    public interface IFavoriteFetcher
    {
        bool FetchById(string id);
    }
}
