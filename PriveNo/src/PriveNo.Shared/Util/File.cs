/*
 * Wraps System.IO.File so that every I/O exception is written to the console and swallowed instead
 * of thrown. A failed call returns a neutral value instead: a null stream, false, an empty array
 * or an empty string. Failed writes simply return. Callers can't tell a failure from an empty file
 * without checking on their own.
 */
using System;
using System.IO;

namespace PriveNo.Shared.Util
{
    public static class File
    {
        /// <summary>
        /// The caller owns the returned stream and must dispose of it. The result is null on
        /// failure.
        /// </summary>
        public static FileStream Create(string path) {
            try {
                return System.IO.File.Create(path);
            } catch(Exception e) {
                Console.WriteLine(e);
            }

            return null;
        }

        public static bool Exists(string path) {
            try {
                return System.IO.File.Exists(path);
            } catch(Exception e) {
                Console.WriteLine(e);
            }

            return false;
        }

        public static void WriteAllText(string path, string content) {
            try {
                // Creates or overwrites the file. A failure leaves no signal for the caller.
                System.IO.File.WriteAllText(path, content);
            } catch (Exception e) {
                Console.WriteLine(e);
            }
        }

        public static void WriteAllBytes(string path, byte[] content) {
            try {
                System.IO.File.WriteAllBytes(path, content);
            } catch (Exception e) {
                Console.WriteLine(e);
            }
        }

        public static void WriteAllLines(string path, string[] content) {
            try {
                System.IO.File.WriteAllLines(path, content);
            } catch (Exception e) {
                Console.WriteLine(e);
            }
        }

        public static byte[] ReadAllBytes(string path) {
            try {
                return System.IO.File.ReadAllBytes(path);
            } catch(Exception e) {
                Console.WriteLine(e);
            }

            // An empty array on failure, which looks the same as reading an empty file.
            return new byte[0];
        }

        public static string ReadAllText(string path) {
            try {
                return System.IO.File.ReadAllText(path);
            } catch(Exception e) {
                Console.WriteLine(e);
            }

            return string.Empty;
        }

        public static string[] ReadAllLines(string path) {
            try {
                return System.IO.File.ReadAllLines(path);
            } catch(Exception e) {
                Console.WriteLine(e);
            }

            // An empty array on failure, which looks the same as a file with no lines.
            return new string[0];
        }
    }
}
