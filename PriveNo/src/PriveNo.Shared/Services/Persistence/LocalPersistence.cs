/*
 * Stores values as one file per key in the user's documents folder, writing numbers and booleans
 * as their ToString text and byte data as raw bytes. Every read and write goes through
 * FilePathForKey, which creates an empty file when none exists. So a key that was never saved
 * reads as empty: the numeric and bool readers return 0 or false, StringForKey returns an empty
 * string, and DataForKey returns null.
 */
using System;
using PriveNo.Shared.Util;

namespace PriveNo.Shared.Services.Persistence
{
    public class LocalPersistence : IPersistence
    {
        public void SaveStringForKey(PersistenceKey key, string data)
        {

            SaveObjectForKey(key, data);
        }

        public string StringForKey(PersistenceKey key)
        {
            return File.ReadAllText(FilePathForKey(key));
        }

        public void SaveIntegerForKey(PersistenceKey key, int data)
        {
            SaveObjectForKey(key, data);
        }

        public int IntegerForKey(PersistenceKey key)
        {
            var contentString = File.ReadAllText(FilePathForKey(key));

            if (!string.IsNullOrEmpty(contentString))
            {
                // Text written by SaveIntegerForKey parses back. Other text throws
                // FormatException, and values outside the Int32 range throw OverflowException.
                return Convert.ToInt32(contentString);
            }

            return 0;
        }

        public void SaveLongForKey(PersistenceKey key, long data)
        {
            SaveObjectForKey(key, data);
        }

        public long LongForKey(PersistenceKey key)
        {
            var contentString = File.ReadAllText(FilePathForKey(key));

            if (!string.IsNullOrEmpty(contentString))
            {
                return Convert.ToInt64(contentString);
            }

            return 0;
        }

        public void SaveUIntegerForKey(PersistenceKey key, uint data)
        {
            SaveObjectForKey(key, data);
        }

        public uint UIntegerForKey(PersistenceKey key)
        {
            var contentString = File.ReadAllText(FilePathForKey(key));

            if (!string.IsNullOrEmpty(contentString))
            {
                return Convert.ToUInt32(contentString);
            }

            return 0;
        }

        public void SaveBoolForKey(PersistenceKey key, bool data)
        {
            SaveObjectForKey(key, data);
        }

        public bool BoolForKey(PersistenceKey key)
        {
            var contentString = File.ReadAllText(FilePathForKey(key));

            // Convert.ToBoolean accepts "True" or "False" in any case, which matches what
            // bool.ToString wrote.
            return !string.IsNullOrEmpty(contentString) && Convert.ToBoolean(contentString);
        }

        public void SaveDataForKey(PersistenceKey key, byte[] data)
        {
            File.WriteAllBytes(FilePathForKey(key), data);
        }

        public byte[] DataForKey(PersistenceKey key)
        {
            var data = File.ReadAllBytes(FilePathForKey(key));

            if (data.Length > 0)
            {
                return data;
            }

            return null;
        }

        private void SaveObjectForKey(PersistenceKey key, object data)
        {
            // WriteAllText replaces the whole file, so each key holds only its latest value; a
            // null value leaves an empty file, which readers treat as unset.
            File.WriteAllText(FilePathForKey(key), data == null ? null : data.ToString());
        }

        private string FilePathForKey(PersistenceKey key)
        {
            string FilePath = System.IO.Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), key.Value);
            // Creating the file here keeps every reader from throwing FileNotFoundException for
            // keys that were never saved.
            if (!File.Exists(FilePath))
            {
                var fileStream = File.Create(FilePath);
                fileStream?.Close();
            }

            return FilePath;
        }
    }
}
