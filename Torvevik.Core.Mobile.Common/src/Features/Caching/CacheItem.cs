/*
 * One cached response row: a unique lookup key, its JSON text, when it was written, and a UTC
 * expiry where null means it never lapses.
 */
using System;
using SQLite;
using Torvevik.Core.Common.Data;

namespace Torvevik.Core.Mobile.Common.Features.Caching
{
    public class CacheItem : IIdentifiable
    {
        [PrimaryKey]
        [AutoIncrement]
        public int Id { get; set; }

        [SQLite.Unique]
        public string Key { get; set; }

        public string Value { get; set; }

        public DateTime InsertDateUtc { get; set; }
        public DateTime? ExpireDateUtc { get; set; }

    }
}
