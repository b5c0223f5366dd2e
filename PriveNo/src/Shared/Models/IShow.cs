/*
 * A single show: identity, type and scene, favorite, full and free flags, its date in several
 * formatted forms, a done flag and a sponsor image URL.
 */
using System;

namespace PriveNo.Shared.Models
{
    public interface IShow
    {
        string Id { get; }
        string Name { get; }
        string Type { get; }
        string Scene { get; }
        bool IsFavorite { get; set; }
        bool IsFull { get; set; }
        bool IsFree { get; set; }
        DateTime DateTime { get; }
        string FormattedDate { get; }
        string FormattedTime { get; }
        string FormattedDateTime { get; }
        string FormattedDateWithDayOfWeek { get; }
        bool IsDone { get; }
        string SponsorImageUrl { get; }
        void ToggleFavorite();
    }
}
