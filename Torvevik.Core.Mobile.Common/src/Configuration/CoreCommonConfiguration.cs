/*
 * Wires this library's services into a SimpleInjector container. The two SQLite databases, the
 * logger, the in-process mediator and the HTTP mediator are singletons, so every consumer shares
 * one connection per database and one HttpMediator. IConnectivity and IAlertView are not
 * registered here, so the caller must register them before IHttpMediator is first resolved.
 * Command and query handlers are found by scanning the given assemblies.
 */
using SimpleInjector;
using Torvevik.Core.Mobile.Common.Data;
using Torvevik.Core.Common.Mediator;
using Torvevik.Core.Mobile.Common.Mediator;
using Torvevik.Core.Mobile.Common.Features.Caching;
using System.Reflection;
using SQLite;
using System.Collections.Generic;
using Torvevik.Core.Common.Commands;
using Torvevik.Core.Common.Queries;
using Torvevik.Core.Mobile.Common.Logger;
using Plugin.Connectivity.Abstractions;
using Torvevik.Core.Mobile.Common.PlatformServices;

namespace Torvevik.Core.Mobile.Common.Configuration
{
    public static class CoreCommonConfiguration
    {
        public static void Configure(Container container, string apiUrl, string documentPath, SQLiteOpenFlags? sqliteFlags, IEnumerable<Assembly> assemblies)
        {
            // Both files sit directly in documentPath, e.g. "/docs" gives "/docs/cache.db" and
            // "/docs/data.db"; a null sqliteFlags opens them with the connection's default flags.
            container.RegisterSingleton<ICacheContext>(() => new CacheContext(documentPath + "/cache.db", sqliteFlags));
            container.RegisterSingleton<IDbContext>(() => new DataContext(documentPath + "/data.db", sqliteFlags));
            container.RegisterSingleton<ILogger, RollingLogger>();
            container.RegisterSingleton<IMediator>(()=> new ReflectionMediator(container.GetInstance));
            container.RegisterSingleton<IHttpMediator>(()=> new HttpMediator(apiUrl, container.GetInstance<IConnectivity>(), container.GetInstance<IAlertView>(), container.GetInstance<IMediator>(), container.GetInstance<ILogger>()));
           
            container.Register(typeof(ICommandHandler<,>), assemblies);
            container.Register(typeof(ICommandHandler<>), assemblies);
            container.Register(typeof(IQueryHandler<,>), assemblies);
            // The open generic cache handler is registered separately, so any
            // GetItemFromCacheQuery<T> resolves to GetItemFromCacheQueryHandler<T> for the same T.
            container.Register(typeof(IQueryHandler<,>), typeof(GetItemFromCacheQueryHandler<>));
        }
    }
}
