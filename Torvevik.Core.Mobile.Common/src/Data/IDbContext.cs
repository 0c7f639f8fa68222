/*
 * Declares a data store contract over IIdentifiable entities: queryable sets, single-item save and
 * delete, and explicit transaction begin and commit.
 */
using System.Linq;
using Torvevik.Core.Common.Data;

namespace Torvevik.Core.Mobile.Common.Data
{
    public interface IDbContext
    {
        IQueryable<T> Set<T>() where T : class, IIdentifiable, new();
        void Save<T>(T item) where T : class, IIdentifiable, new();
        void Delete<T>(T item) where T : class, IIdentifiable;
        void BeginTransaction();
        void CommitTransaction();
    }
}
