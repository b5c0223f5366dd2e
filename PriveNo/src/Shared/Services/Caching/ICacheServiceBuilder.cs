/*
 * Fluent builder: set a key and an expiration delay, each returning the builder, then call Build
 * to get the cache service.
 */
using System;

namespace PriveNo.Shared.Services.Caching
{
    public interface ICacheServiceBuilder
    {
        ICacheServiceBuilder SetKey(string key);
        ICacheServiceBuilder SetExpirationDelay(TimeSpan timeSpan);
        ICacheService Build();
    }
}
