/*
 * Stores the favorite state, on or off, for the item with the given id.
 */
namespace PriveNo.Shared.Services.Persisters
{
    public interface IFavoritePersister
    {
        void Persist(string id, bool isFavorite);
    }
}
