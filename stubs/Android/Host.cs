// The running part of the Android stand-in: one UI thread (RunOnUiThread and Application.SynchronizationContext
// post to it), the activity back stack with its lifecycle (create, resume, pause, destroy), the dialogs on screen
// and the app's folder.
using System.Collections.Concurrent;
using System.Diagnostics;
using Android.Content;

namespace Android.App
{
    public static class Host
    {
        /// <summary>The installed app: its assemblies, AndroidManifest.xml, Assets/ and Resources/layout/.</summary>
        public static string AppDirectory { get; set; } = AppContext.BaseDirectory;
        public static List<Activity> BackStack { get; } = new();
        public static List<AlertDialog> Dialogs { get; } = new();
        public static Exception Crash { get; private set; }
        public static SynchronizationContext SynchronizationContext { get; } = new UiContext();
        public static Activity Top => BackStack.LastOrDefault();

        private static readonly BlockingCollection<Action> Queue = new();
        private static readonly Thread UiThread;
        private static int Pending;
        private static int RequestsInFlight;
        private static int AppThreads;
        private static readonly AsyncLocal<object> AppWork = new(change =>
        {
            if (!change.ThreadContextChanged) return;
            if (change.CurrentValue != null && change.PreviousValue == null) Interlocked.Increment(ref AppThreads);
            if (change.CurrentValue == null && change.PreviousValue != null) Interlocked.Decrement(ref AppThreads);
        });

        static Host()
        {
            DiagnosticListener.AllListeners.Subscribe(new HttpWatcher());
            UiThread = new Thread(() =>
            {
                SynchronizationContext.SetSynchronizationContext(SynchronizationContext);
                AppWork.Value = "app";
                foreach (var action in Queue.GetConsumingEnumerable())
                {
                    try { action(); }
                    catch (Exception exception) { Crash = exception; Console.Error.WriteLine("FATAL EXCEPTION: main\n" + exception); }
                    finally { Interlocked.Decrement(ref Pending); }
                }
            }) { IsBackground = true, Name = "main" };
            UiThread.Start();
        }

        public static bool IsUiThread => Thread.CurrentThread == UiThread;

        public static void Post(Action action)
        {
            Interlocked.Increment(ref Pending);
            Queue.Add(action);
        }

        public static void RunOnUiThread(Action action)
        {
            if (IsUiThread) action();
            else Post(action);
        }

        /// <summary>Runs the action on the UI thread and waits for it.</summary>
        public static void Run(Action action)
        {
            if (IsUiThread) { action(); return; }
            using var done = new ManualResetEventSlim();
            Exception error = null;
            Post(() => { try { action(); } catch (Exception e) { error = e; } finally { done.Set(); } });
            done.Wait();
            if (error != null) throw error;
        }

        /// <summary>Waits until the UI queue is empty, no HTTP request is in flight and no thread runs the app's work
        /// (work started from the UI thread carries its execution context), for a short quiet time.</summary>
        public static bool WaitIdle(TimeSpan limit)
        {
            var watch = Stopwatch.StartNew();
            var quietSince = watch.Elapsed;
            while (watch.Elapsed < limit)
            {
                if (Volatile.Read(ref Pending) > 0 || Volatile.Read(ref RequestsInFlight) > 0 || Volatile.Read(ref AppThreads) > 0 || ThreadPool.PendingWorkItemCount > 0)
                    quietSince = watch.Elapsed;
                else if (watch.Elapsed - quietSince > TimeSpan.FromMilliseconds(200)) return true;
                Thread.Sleep(10);
            }
            return false;
        }

        public static void StartActivity(Intent intent) => Post(() =>
        {
            var activity = (Activity)Activator.CreateInstance(intent.ComponentType);
            activity.Intent = intent;
            Top?.OnPause();
            BackStack.Add(activity);
            activity.OnCreate(null);
            activity.OnResume();
        });

        public static void Finish(Activity activity) => Post(() =>
        {
            if (!BackStack.Contains(activity)) return;
            var wasTop = Top == activity;
            if (wasTop) activity.OnPause();
            BackStack.Remove(activity);
            // The finished activity is destroyed before the one below resumes; Android resumes
            // that one first and stops and destroys the finished one afterwards.
            activity.OnDestroy();
            if (wasTop) Top?.OnResume();
        });

        /// <summary>The back key: closes the dialog on top, else the top activity handles it.</summary>
        public static void Back() => Post(() =>
        {
            if (Dialogs.Count > 0) Dialogs.RemoveAt(Dialogs.Count - 1);
            else Top?.OnBackPressed();
        });

        internal static void ShowDialog(AlertDialog dialog) => RunOnUiThread(() => Dialogs.Add(dialog));

        internal static void DismissDialog(AlertDialog dialog) => RunOnUiThread(() => Dialogs.Remove(dialog));

        private class UiContext : SynchronizationContext
        {
            public override void Post(SendOrPostCallback d, object state) => Host.Post(() => d(state));
            public override void Send(SendOrPostCallback d, object state) => Run(() => d(state));
        }

        private class HttpWatcher : IObserver<DiagnosticListener>, IObserver<KeyValuePair<string, object>>
        {
            public void OnNext(DiagnosticListener listener)
            {
                if (listener.Name == "HttpHandlerDiagnosticListener") listener.Subscribe(this, name => name.StartsWith("System.Net.Http."));
            }

            public void OnNext(KeyValuePair<string, object> value)
            {
                if (value.Key == "System.Net.Http.Request") Interlocked.Increment(ref RequestsInFlight);
                if (value.Key == "System.Net.Http.Response") Interlocked.Decrement(ref RequestsInFlight);
            }

            public void OnCompleted() { }
            public void OnError(Exception error) { }
        }
    }
}
