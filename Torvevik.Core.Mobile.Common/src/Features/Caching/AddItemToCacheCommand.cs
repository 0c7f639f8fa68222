/*
 * Writes a cache entry by key: a row that already has the key is updated in place, otherwise a new
 * row is inserted.
 */
using System;
using System.Linq;
using Torvevik.Core.Common.Commands;
using Torvevik.Core.Mobile.Common.Data;

namespace Torvevik.Core.Mobile.Common.Features.Caching
{
    public class AddItemToCacheCommand : ICommand
    {
        public AddItemToCacheCommand(CacheItem item)
        {
            Item = item;
        }

        public CacheItem Item { get; set; }
    }

    public class AddItemToCacheCommandHandler : ICommandHandler<AddItemToCacheCommand>
    {
        readonly ICacheContext cacheContext;

        public AddItemToCacheCommandHandler(ICacheContext cacheContext)
        {
            this.cacheContext = cacheContext;
        }

        public CommandResultBase Execute(AddItemToCacheCommand request)
        {
            // Set loads the whole cache table into memory, so this lookup scans every row; reusing
            // a found row keeps its Id, which makes Save update rather than insert.
            var result = this.cacheContext.Set<CacheItem>().FirstOrDefault(x => x.Key == request.Item.Key);

            if (result == null)
            {
                // A new row keeps Id 0, so Save inserts it.
                result = new CacheItem { Key = request.Item.Key };
            }

            result.Value = request.Item.Value;

            result.InsertDateUtc = DateTime.UtcNow;
            result.ExpireDateUtc = request.Item.ExpireDateUtc;

            this.cacheContext.Save(result);

            return new CommandResultBase();
        }
    }
}
