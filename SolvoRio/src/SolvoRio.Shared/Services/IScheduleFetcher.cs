/*
 * Gives a schedule synchronously through FetchCache or as a task through Fetch, whose force flag
 * defaults to false; either may be null.
 */
using PriveNo.Shared.Models;

namespace SolvoRio.Shared.Services;

public interface IScheduleFetcher
{
    ISchedule? FetchCache();
    Task<ISchedule?> Fetch(bool force = false);
}
