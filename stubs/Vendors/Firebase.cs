// Stand-in for Firebase (FirebaseApp, FirebaseAnalytics): a service that can't be reached here;
// it only records the calls.
using Android.Content;

namespace Firebase
{
    public class FirebaseApp : Java.Lang.Object
    {
        public static Context InitializedWith { get; private set; }

        public static FirebaseApp InitializeApp(Context context)
        {
            InitializedWith = context;
            return new FirebaseApp();
        }
    }
}

namespace Firebase.Analytics
{
    public class FirebaseAnalytics : Java.Lang.Object
    {
        public static bool CollectionEnabled { get; private set; }

        public static FirebaseAnalytics GetInstance(Context context) => new FirebaseAnalytics();

        public void SetAnalyticsCollectionEnabled(bool enabled) => CollectionEnabled = enabled;
    }
}
