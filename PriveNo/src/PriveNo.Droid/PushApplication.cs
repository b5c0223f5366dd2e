/*
 * Android application base that, on creation, runs the base setup, initializes Firebase with the
 * application context and then asks Pushwoosh to register the device for push notifications.
 * Subclasses may override either step.
 */
using Android.Runtime;
using Firebase;
using Pushwoosh;

namespace PriveNo.Droid
{
    public abstract class PushApplication : BaseApplication
    {
        public PushApplication(System.IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public override void OnCreate()
        {
            base.OnCreate();

            InitializeFirebase();
            InitializePushNotification();
        }

        protected virtual void InitializeFirebase()
        {
            FirebaseApp.InitializeApp(ApplicationContext);
        }

        protected virtual void InitializePushNotification()
        {
            PushNotificationsManager.Instance.RegisterForPushNotifications();
        }
    }
}
