/*
 * Timer with an interval, a repeat flag and a start call.
 */
namespace PriveNo.Shared.Util
{
    public interface ITimer
    {
        double Interval { get; }
        bool AutoReset { get; }
        void Start();
    }
}
