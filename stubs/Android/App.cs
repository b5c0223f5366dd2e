// Stand-in for Android.App: the Application, activities run by Host (the one UI thread and the back stack)
// and AlertDialog, which holds its title, message, items and buttons until one is tapped.
using Android.Content;
using Android.OS;
using Android.Views;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public class ApplicationAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Class)]
    public class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public bool MainLauncher { get; set; }
        public Content.PM.ScreenOrientation ScreenOrientation { get; set; }
        public bool HardwareAccelerated { get; set; }
    }

    public class Application : ContextWrapper
    {
        public static Application Current { get; private set; }
        public static SynchronizationContext SynchronizationContext => Host.SynchronizationContext;

        public Application(IntPtr javaReference, Runtime.JniHandleOwnership transfer)
        {
            Current = this;
        }

        public override Context ApplicationContext => this;

        public virtual void OnCreate() { }
    }

    public class ActionBar : Java.Lang.Object
    {
        /// <summary>
        /// Does nothing here; on Android it hides the action bar.
        /// </summary>
        public void Hide() { }
    }

    public class Activity : ContextWrapper
    {
        public Intent Intent { get; internal set; }
        public Window Window { get; } = new Window();
        public ActionBar ActionBar { get; } = new ActionBar();
        public LayoutInflater LayoutInflater => LayoutInflater.From(this);
        public View ContentView { get; private set; }

        /// <summary>
        /// These lifecycle bodies are empty, so an override that never calls its base passes here,
        /// while Android throws SuperNotCalledException.
        /// </summary>
        protected internal virtual void OnCreate(Bundle savedInstanceState) { }
        protected internal virtual void OnResume() { }
        protected internal virtual void OnPause() { }
        protected internal virtual void OnDestroy() { }

        public virtual void OnBackPressed() => Finish();

        public void SetContentView(int layoutResId) => ContentView = LayoutInflater.Inflate(layoutResId, null);

        public View FindViewById(int id) => ContentView?.FindViewById(id);

        public T FindViewById<T>(int id) where T : View => (T)FindViewById(id);

        public void RunOnUiThread(Action action) => Host.RunOnUiThread(action);

        public void Finish() => Host.Finish(this);
    }

    public class DialogClickEventArgs : EventArgs
    {
        public int Which { get; }
        public DialogClickEventArgs(int which) { Which = which; }
    }

    public class AlertDialog : Java.Lang.Object
    {
        public string Title { get; private set; }
        public string Message { get; private set; }
        public string[] Items { get; private set; } = new string[0];
        public List<Tuple<string, EventHandler<DialogClickEventArgs>>> Buttons { get; } = new();
        private EventHandler<DialogClickEventArgs> ItemHandler;

        public void Show() => Host.ShowDialog(this);

        public void Dismiss() => Host.DismissDialog(this);

        /// <summary>A tap on an item (its index) or a button (its text): runs its handler and dismisses, as Android does.</summary>
        public bool Tap(string text)
        {
            var item = Array.IndexOf(Items, text);
            if (item >= 0)
            {
                Dismiss();
                ItemHandler?.Invoke(this, new DialogClickEventArgs(item));
                return true;
            }
            var button = Buttons.FirstOrDefault(b => b.Item1 == text);
            if (button == null) return false;
            Dismiss();
            // Which is -1 minus the button's place in the list, so it matches Android's
            // BUTTON_POSITIVE (-1) and BUTTON_NEGATIVE (-2) only when the positive button was set
            // first.
            button.Item2?.Invoke(this, new DialogClickEventArgs(-1 - Buttons.IndexOf(button)));
            return true;
        }

        public class Builder
        {
            private readonly AlertDialog Dialog = new AlertDialog();

            public Builder(Context context) { }

            public Builder SetTitle(string title) { Dialog.Title = title; return this; }
            public Builder SetMessage(string message) { Dialog.Message = message; return this; }
            public Builder SetItems(string[] items, EventHandler<DialogClickEventArgs> handler) { Dialog.Items = items; Dialog.ItemHandler = handler; return this; }
            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) { Dialog.Buttons.Add(Tuple.Create(text, handler)); return this; }
            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) { Dialog.Buttons.Add(Tuple.Create(text, handler)); return this; }
            public AlertDialog Create() => Dialog;

            public AlertDialog Show()
            {
                Dialog.Show();
                return Dialog;
            }
        }
    }
}
