/*
 * Criteria that a schedule can be filtered or sorted by, numbered from zero as uint.
 */
using System;

namespace PriveNo.Shared
{
    public enum ScheduleFilterType : uint
    {
        Date,
        Type,
        Place,
        Free,
        Favorite,
        Alphabetic,
        Year,
    }
}
