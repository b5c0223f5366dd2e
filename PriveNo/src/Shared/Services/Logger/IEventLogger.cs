/*
 * Sink that accepts event log entries one at a time.
 */
using PriveNo.Shared.Services.Clients;
using PriveNo.Shared.Models;

namespace PriveNo.Shared.Services.Logger
{
    public interface IEventLogger
    {
        void Log(IEventLog ev);
    }
}
