/*
 * Stores a favourite flag per item, using the item's id itself as the persistence key.
 * Unfavouriting writes false rather than removing the key.
 */
using PriveNo.Shared.Services.Persistence;

namespace PriveNo.Shared.Services.Persisters
{
    public class FavoritePersister : IFavoritePersister
    {
        private readonly IPersistence Persistence;

        public FavoritePersister(IPersistence persistence)
        {
            Persistence = persistence;
        }

        public void Persist(string id, bool isFavorite)
        {
            Persistence.SaveBoolForKey(new PersistenceKey(id), isFavorite);
        }
    }
}
