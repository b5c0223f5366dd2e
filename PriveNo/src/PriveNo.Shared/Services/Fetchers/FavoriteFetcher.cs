/*
 * Answers whether an id is marked as a favorite by reading the boolean persisted under a key equal
 * to that id.
 */
using PriveNo.Shared.Services.Persistence;

namespace PriveNo.Shared.Services.Fetchers
{
    public class FavoriteFetcher : IFavoriteFetcher
    {
        private readonly IPersistence Persistence;

        public FavoriteFetcher(IPersistence persistence)
        {
            Persistence = persistence;
        }

        public bool FetchById(string id)
        {
            return Persistence.BoolForKey(new PersistenceKey(id));
        }
    }
}
