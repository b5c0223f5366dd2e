/*
 * Defines analytics event records that serialize themselves to JSON with Newtonsoft. Each concrete
 * event fixes its EventType, and the JSON carries that type as its name through StringType instead
 * of a number. Instances are built only through the static Create factories, because the setters
 * are not public. The overloads without a timestamp stamp the event with local DateTime.Now.
 */
using Newtonsoft.Json;
using System;

namespace PriveNo.Shared.Models
{
    public abstract class EventLog : IEventLog
    {
        /// <summary>
        /// Kept out of the JSON so that the enum is written once, as the name in StringType, rather
        /// than as its number.
        /// </summary>
        [JsonIgnore]
        public abstract EventType Type { get; }
        public string StringType
        {
            get
            {
                return Type.ToString();
            }
        }
        public DateTime Timestamp { get; protected set; }
        public string PageId { get; protected set; }

        protected EventLog() { }

        /// <summary>
        /// SerializeObject sees the runtime type, so subclass properties such as ButtonId or URL
        /// are written along with the base ones.
        /// </summary>
        public string Serialize()
        {
            return JsonConvert.SerializeObject(this);
        }

        public override string ToString()
        {
            return Serialize();
        }
    }

    public class ButtonClickedLogEvent : EventLog
    {
        public override EventType Type => EventType.ButtonClicked;

        public string ButtonId { get; private set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Parameter { get; private set; }

        public static ButtonClickedLogEvent Create(string pageId, string buttonId, string parameter = null)
        {
            // Uses local time, not UTC.
            return Create(pageId, buttonId, DateTime.Now, parameter);
        }

        public static ButtonClickedLogEvent Create(string pageId, string buttonId, DateTime timestamp, string parameter = null)
        {
            return new ButtonClickedLogEvent()
            {
                PageId = pageId,
                Timestamp = timestamp,
                ButtonId = buttonId,
                Parameter = parameter ?? ""
            };
        }
    };

    public class PageViewedLogEvent : EventLog
    {
        public override EventType Type => EventType.PageViewed;

        public static PageViewedLogEvent Create(string pageId)
        {
            return Create(pageId, DateTime.Now);
        }

        public static PageViewedLogEvent Create(string pageId, DateTime timestamp)
        {
            return new PageViewedLogEvent()
            {
                PageId = pageId,
                Timestamp = timestamp
            };
        }
    };

    public class URLViewedLogEvent : EventLog
    {
        public override EventType Type => EventType.URLViewed;

        public string URL { get; private set; }

        public static URLViewedLogEvent Create(string pageId, string url)
        {
            return Create(pageId, url, DateTime.Now);
        }

        public static URLViewedLogEvent Create(string pageId, string url, DateTime timestamp)
        {
            return new URLViewedLogEvent()
            {
                PageId = pageId,
                URL = url,
                Timestamp = timestamp
            };
        }
    }
}
