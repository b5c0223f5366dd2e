/*
 * Wraps one entry of the MonkeyCache file barrel under a fixed key and expiration, storing bytes
 * directly or strings converted through LFEncoding. Every public method takes the same static
 * lock, so barrel access is serialized across all instances and keys. Because the lock is
 * re-entrant, Create(string) can call Create(byte[]), and Valid can call Exists and Expired, while
 * already holding it. Failed writes and reads are swallowed, so callers get an empty array instead
 * of an exception.
 */
using System;
using System.IO;
using PriveNo.Shared.Util;
using MonkeyCache.FileStore;

namespace PriveNo.Shared.Services.Caching
{
    public class CacheService : ICacheService
    {
        private string Key { get; set; }
        private TimeSpan Expiration { get; set; }
        /// <summary>
        /// Static, so one lock is shared by every CacheService instance, whatever its key.
        /// </summary>
        private static object padLock = new object();

        internal CacheService(string key, TimeSpan expiration)
        {
            Key = key;
            Expiration = expiration;
        }

        public void Create(string stringData)
        {
            lock (padLock)
            {
                byte[] dataByteArray = LFEncoding.Encode(stringData);
                Create(dataByteArray);
            }
        }

        public void Create(byte[] data)
        {
            lock (padLock)
            {
                try
                {
                    // Clears the entry before adding it, so the new data and its new expiry
                    // replace what was stored.
                    Delete();
                    Barrel.Current.Add(key: Key, data: data, expireIn: Expiration);
                }
                catch (Exception)
                {
                }
            }
        }

        public string GetAsString()
        {
            lock (padLock)
            {
                return LFEncoding.Decode(GetAsByteArray());
            }
        }

        public byte[] GetAsByteArray()
        {
            lock (padLock)
            {
                try
                {
                    return Barrel.Current.Get<byte[]>(Key);
                }
                catch (Exception)
                {
                }
                // Reached only when the barrel throws, so callers get zero bytes instead of an
                // exception.
                return new byte[] { };
            }
        }

        public bool Valid()
        {
            lock (padLock)
            {
                // An IOException in either check reads as false, so an unreadable entry counts as
                // missing but not expired.
                return Exists() && ! Expired();
            }
        }

        public bool Exists()
        {
            lock (padLock)
            {
                try
                {
                    return Barrel.Current.Exists(Key);
                }
                catch (IOException exception)
                {
                    LFLog.WriteLine(exception.ToString());
                    return false;
                }
            }
        }

        public bool Expired()
        {
            lock (padLock)
            {
                try
                {
                    return Barrel.Current.IsExpired(Key);
                }
                catch (IOException exception)
                {
                    LFLog.WriteLine(exception.ToString());
                    return false;
                }
            }
        }

        public void Delete()
        {
            lock (padLock)
            {
                Barrel.Current.Empty(Key);
            }
        }
    }
}
