/*
 * Converts between strings and bytes with one shared encoding, which is UTF-8 unless the public
 * field is reassigned.
 */
using System;
using System.Text;

namespace PriveNo.Shared.Util
{
    public static class LFEncoding
    {
        public static Encoding Encoding = Encoding.UTF8;

        public static byte[] Encode(string stringData)
        {
            return Encoding.GetBytes(stringData);
        }

        public static string Decode(byte[] data)
        {
            // Any decoding failure, including a null array, returns an empty string.
            try
            {
                return Encoding.GetString(data);
            }
            catch (Exception)
            {
            }
            return "";
        }
    }
}
