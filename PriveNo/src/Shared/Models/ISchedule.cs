/*
 * An enumerable show collection that supports lookup by id, ordering by date, favorite filtering
 * and toggling, and copying.
 */
using System.Collections.Generic;

namespace PriveNo.Shared.Models
{
    public interface ISchedule : IEnumerable<IShow>
    {
        List<IShow> Shows { get; }
        List<IShow> GetShowOrderedByDateTime();
        T GetShowById<T>(string id) where T : IShow;
        void Add(IShow show);
        void Remove(IShow show);
        bool Contains(IShow show);
        bool IsEmpty();
        ISchedule GetAllFavorite();
        void ToggleFavorite(IShow show);
        ISchedule Copy();
    }
}
