/*
 * Reads a cached value by key and deserializes its JSON into T, returning default(T) when no row
 * matches or the row has expired.
 */
using System;
using System.Linq;
using Torvevik.Core.Common.Queries;
using Torvevik.Core.Mobile.Common.Data;

namespace Torvevik.Core.Mobile.Common.Features.Caching
{
    public class GetItemFromCacheQuery<T> : IQuery<T>
    {
        public GetItemFromCacheQuery(string key)
        {
            Key = key;
        }

        public string Key { get; set; }
    }

    public class GetItemFromCacheQueryHandler<T> : IQueryHandler<GetItemFromCacheQuery<T>, T>
    {
        readonly ICacheContext cacheContext;

        public GetItemFromCacheQueryHandler(ICacheContext cacheContext)
        {
            this.cacheContext = cacheContext;
        }

        public T Execute(GetItemFromCacheQuery<T> request)
        {
            var result = this.cacheContext.Set<CacheItem>().FirstOrDefault(x => x.Key == request.Key);

            // A null expiry never lapses; an expired row stays in the table but counts as a miss
            // until the key is written again.
            if (result != null && (result.ExpireDateUtc == null || result.ExpireDateUtc > DateTime.UtcNow))
            {
                return Newtonsoft.Json.JsonConvert.DeserializeObject<T>(result.Value);
            }

            return default(T);
        }
    }
}
