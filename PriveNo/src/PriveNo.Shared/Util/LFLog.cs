/*
 * Logging entry points that turn objects, strings and ILFString messages into text and pass it to
 * a single Output method.
 */
using PriveNo.Shared.Theme;

namespace PriveNo.Shared.Util
{
    public static class LFLog
    {
        public static void NewLine()
        {
            Output(" ");
        }

        public static void WriteLine(object obj)
        {
            // obj.ToString() throws when obj is null, while the string overload passes a null
            // message through.
            Output(obj.ToString());
        }

        public static void WriteLine(string message)
        {
            Output(message);
        }

        public static void WriteLine(ILFString message)
        {
            Output(message.Value);
        }

        private static void Output(string message)
        {
        }
    }
}
