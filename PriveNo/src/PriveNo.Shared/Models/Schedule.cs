/*
 * Holds a list of shows and identifies them by their Id string, not by object identity, for add,
 * remove, contains and favorite operations. Copy and GetAllFavorite return new Schedule objects
 * over new lists, but those lists hold the same IShow instances, so a change made through one
 * schedule shows in the other. Enumeration and the JSON ToString both walk the current list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace PriveNo.Shared.Models
{
    #pragma warning disable CS0693
    public class Schedule : ISchedule
	{
        public List<IShow> Shows { get; }
        
        public Schedule()
        {
            Shows = new List<IShow>();
        }

        public Schedule(List<IShow> shows)
        {
            // GetRange(0, Count) makes a new list, so later changes to the caller's list don't
            // reach this schedule.
            Shows = shows.GetRange(0, shows.Count);
        }

		public List<IShow> GetShowOrderedByDateTime()
        {
            // Returns a new sorted list and leaves Shows in its original order. Shows with equal
            // times keep their relative order.
            return Shows.OrderBy(show => show.DateTime).ToList();
        }

		public T GetShowById<T>(string id) where T : IShow
        {
            foreach(IShow show in Shows)
            {
                // Returns the first show that has this id and whose runtime type is T. A show with
                // the same id but another type is skipped. When nothing matches, default is
                // returned, which is null for reference types.
                if(id == show.Id && show is T castShow)
                {
                    return castShow;
                }
            }
            return default;
        }

        public void Add(IShow show)
        {
            // A show whose Id is already present is ignored, so Add never creates a duplicate Id.
            if (!Contains(show))
            {
                Shows.Add(show);
            }
        }

		public void Remove(IShow show)
        {
            IShow showToRemove = show;
            foreach(IShow showInShowList in Shows)
            {
                // Looks for a stored entry with the same Id, because the caller may pass a
                // different object. Only the first match is removed. If none matches, Remove is
                // tried on the passed object and does nothing when it isn't in the list.
                if (show.Id.Equals(showInShowList.Id))
                {
                    showToRemove = showInShowList;
                    break;
                }
            }
            Shows.Remove(showToRemove);
        }

        public bool Contains(IShow show)
        {
            foreach (IShow s in Shows)
            {
                if (show.Id.Equals(s.Id))
                {
                    return true;
                }
            }
            return false;
        }

        public bool IsEmpty()
        {
            return (Shows == null || Shows.Count == 0);
        }

        public ISchedule GetAllFavorite()
        {
            return new Schedule(Shows.FindAll(show => show.IsFavorite));
        }

        public void ToggleFavorite(IShow show)
        {
            foreach (IShow s in Shows)
            {
                // Every entry whose Id matches is toggled.
                if (show.Id.Equals(s.Id))
                {
                    s.ToggleFavorite();
                }
            }
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        /// <summary>
        /// Walks the live list, so adding or removing a show during the loop makes List throw
        /// InvalidOperationException.
        /// </summary>
        public IEnumerator<IShow> GetEnumerator()
        {
            foreach (IShow show in Shows)
            {
                yield return show;
            }
        }

        public ISchedule Copy()
        {
            return new Schedule(Shows.GetRange(0, Shows.Count));
        }

        public override string ToString()
        {
            return JsonConvert.SerializeObject(this);
        }
    }
}
