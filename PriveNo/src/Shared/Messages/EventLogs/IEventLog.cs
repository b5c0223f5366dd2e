/*
 * Event log entries: a type (button click, page view or URL view), a timestamp, a page id and a
 * string serialization.
 */
using PriveNo.Shared.Models.Prismic;
using System;

namespace PriveNo.Shared.Models
{
    public enum EventType
    {
        ButtonClicked,
        PageViewed,
        URLViewed
    }

    public interface IEventLog
    {
        EventType Type { get; }
        DateTime Timestamp { get; }
        string PageId { get; }

        string Serialize();
    }
}
