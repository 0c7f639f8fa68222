/*
 * Same SQLite storage as DataContext, typed as ICacheContext so cached responses get their own
 * database file.
 */
using Torvevik.Core.Common.Data;
using SQLite;

namespace Torvevik.Core.Mobile.Common.Data
{
    public class CacheContext : DataContext, ICacheContext
    {
        public CacheContext(string dbName, SQLiteOpenFlags? sqliteFlags)
            : base(dbName, sqliteFlags)
        {
        }

  
    }
}
