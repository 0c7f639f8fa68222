using System.Linq;
using Torvevik.Core.Common.Data;
using SQLite;

namespace Torvevik.Core.Mobile.Common.Data
{
	public class DataContext : IDbContext
	{
        readonly SQLiteConnection connection; 

		public DataContext(string dbName, SQLiteOpenFlags? sqliteFlags)
		{
			// The true argument stores DateTime values as ticks.
			this.connection = sqliteFlags.HasValue ? new SQLiteConnection(dbName, sqliteFlags.Value, true) : new SQLiteConnection(dbName, true);
		}

        public IQueryable<T> Set<T>() where T : class, IIdentifiable, new()
        {
			lock (DatabaseLocker.SyncRoot)
			{
				// The table is created on first use, so no schema setup is needed before a type is
				// read or saved. The rows are read here, inside the lock, not when the caller
				// enumerates.
				this.connection.CreateTable<T>();
				return this.connection.Table<T>().ToList().AsQueryable<T>();
			}
        }

        public void Save<T>(T item) where T : class, IIdentifiable, new()
        {
			lock (DatabaseLocker.SyncRoot)
			{
				this.connection.CreateTable<T>();
				// Id 0 or an Id not in the table inserts; any other Id updates the existing row.
				if (item.Id == 0 || this.connection.Table<T>().All(x => x.Id != item.Id))
				{
					this.connection.Insert(item);
				}
				else
				{
					this.connection.Update(item);
				}
			}
        }

        public void Delete<T>(T item) where T : class, IIdentifiable
        {
			lock (DatabaseLocker.SyncRoot)
			{
				this.connection.CreateTable<T>();
				this.connection.Delete(item);
			}
        }

        public void BeginTransaction()
		{
			lock (DatabaseLocker.SyncRoot)
			{
				this.connection.BeginTransaction();
			}
        }

        public void CommitTransaction()
		{
			lock (DatabaseLocker.SyncRoot)
			{
				this.connection.Commit();
			}
        }

	}
}
