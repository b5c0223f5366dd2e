/*
 * Abstract base for a scheduled show: its identity, name, start time and flags, plus French
 * Canadian formatting of the date and time. Favorite state is not stored on the object. IsFavorite
 * reads and writes it through the fetcher and persister from PriveNo.Instance.ServiceFactory,
 * keyed by Id, so all Show objects with the same Id share it. IsDone treats a show as over 30
 * minutes after its start.
 */
using System;
using System.Globalization;

namespace PriveNo.Shared.Models
{
    public abstract class Show : IShow
    {
        private readonly CultureInfo CurrentCulture = new CultureInfo("fr-CA");
        public virtual string Id { get; set; } = "";
		public virtual string Name { get; set; } = "";
        public virtual string Type { get; } = "";
        public virtual string Scene { get; } = "";
        public virtual string SponsorImageUrl { get; set; } = "";
        public virtual bool IsFull { get; set; } = false;
        public virtual bool IsFavorite 
        { 
            get
            {
                // Each read goes to the favorite service, so the value always reflects what has
                // been persisted.
                return PriveNo.Instance.ServiceFactory.FavoriteFetcher().FetchById(Id);
            }
            set
            {
                PriveNo.Instance.ServiceFactory.FavoritePersister().Persist(Id, value);
            }
        }
        public virtual bool IsFree { get; set; } = false;
        public virtual DateTime DateTime { get; set; }
        public virtual string FormattedDate 
        {
            get
            {
                return DateTime.ToString("d MMMM yyyy", CurrentCulture) ?? "";
            }
        }

        public virtual string FormattedTime 
        {
            get
            {
                return $"{DateTime.Hour}h{DateTime.Minute.ToString("00")}";
            }
        }

        public virtual string FormattedDateTime 
        {
            get
            {
                return FormattedDate + ", " + FormattedTime;
            }
        }

        public virtual string FormattedDateWithDayOfWeek 
        {
            get
            {
                // The culture gives a lower-case French day name, which ToTitleCase capitalizes:
                // "samedi" becomes "Samedi".
                string dayOfWeek = CurrentCulture.TextInfo.ToTitleCase(DateTime.ToString("dddd", CurrentCulture));
                string date = DateTime.ToString("d MMMM yyyy", CurrentCulture);

                return dayOfWeek + " " + date;
            }
        }
        
        public bool IsDone
        {
            get
            {
                // A show that starts at 20:00 counts as done from just after 20:30. The check
                // compares against local DateTime.Now, so DateTime is treated as local time.
                TimeSpan deadline = TimeSpan.FromMinutes(30);
                DateTime showEndDateTime = DateTime.Add(deadline);
                return DateTime.Now > showEndDateTime;
            }
        }

        public Show() { }

        public Show(string id, string name, DateTime dateTime)
        {
            Id = id;
            Name = name;
            DateTime = dateTime;
        }

        public void ToggleFavorite()
        {
            // Reads the persisted value, then persists its negation.
            IsFavorite = !IsFavorite;
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
