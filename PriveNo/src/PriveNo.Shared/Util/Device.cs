/*
 * Reports the platform through fixed values: IsAndroid is always true and IsIOS always false.
 */
namespace PriveNo.Shared.Util
{
    public class Device
    {
        public static bool IsAndroid()
        {
            return true;
        }
        public static bool IsIOS()
        {
            return false;
        }
    }
}
