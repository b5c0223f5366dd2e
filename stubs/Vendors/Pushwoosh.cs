// Stand-in for Pushwoosh's push notification service: it only records the registration.
namespace Pushwoosh
{
    public class PushNotificationsManager
    {
        public static PushNotificationsManager Instance { get; } = new PushNotificationsManager();
        public bool Registered { get; private set; }

        public void RegisterForPushNotifications() => Registered = true;
    }
}
