/*
 * A System.Timers.Timer that runs a given Action on each Elapsed event and exposes its interval,
 * auto-reset flag and Start through ITimer.
 */
using System;
using System.Timers;

namespace PriveNo.Shared.Util
{
    public class Timer : System.Timers.Timer, ITimer, IDisposable
    {
        public Action Action { get; private set; }

        public Timer(double interval, bool autoReset, Action action)
        {
            Interval = interval;
            AutoReset = autoReset;
            Action = action;
            // Elapsed fires on a thread-pool thread, so Action runs off the calling thread. With
            // autoReset false, it fires once per Start.
            Elapsed += HandleElapsed;
        }

        private void HandleElapsed(object sender, ElapsedEventArgs e)
        {
            Action?.Invoke();
        }

        public new void Dispose()
        {
            base.Dispose();
            Elapsed -= HandleElapsed;
        }

        double ITimer.Interval => Interval;

        bool ITimer.AutoReset => AutoReset;

        void ITimer.Start()
        {
            Start();
        }
    }
}
