/*
 * Fluent builder that collects a key and an expiration and produces CacheService instances. Its
 * state persists between builds, so a key or delay set earlier carries over to later Build calls
 * until it is changed.
 */
using System;
using MonkeyCache.FileStore;

namespace PriveNo.Shared.Services.Caching
{
    public class CacheServiceBuilder : ICacheServiceBuilder
    {
        private string Key { get; set; }
        private TimeSpan Expiration { get; set; }
        private readonly TimeSpan DefaultExpiration = TimeSpan.FromHours(1);

        public CacheServiceBuilder()
        {
            Initialize();
        }

        private void Initialize()
        {
            Key = null;
            Expiration = DefaultExpiration;
        }

        public ICacheServiceBuilder SetKey(string key)
        {
            Key = key;
            return this;
        }

        public ICacheServiceBuilder SetExpirationDelay(TimeSpan timeSpan)
        {
            Expiration = timeSpan;
            return this;
        }

        public ICacheService Build()
        {
            // Barrel.ApplicationId must be set before any cache service is built; a null or empty
            // id throws.
            if (string.IsNullOrEmpty(Barrel.ApplicationId))
            {
                throw new ArgumentNullException("Caching service has not been initilized");
            }
            // Key starts as null from Initialize, so Build throws until SetKey has been called at
            // least once; an empty string passes this check.
            if (Key == null)
            {
                throw new ArgumentNullException("No key specified for caching");
            }
            return new CacheService(Key, Expiration);
        }
    }
}
