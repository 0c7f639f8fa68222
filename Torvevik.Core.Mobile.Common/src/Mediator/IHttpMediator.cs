/*
 * Declares a mediator that sends command and query objects and hands any result to an optional
 * success callback; only queries take cache options, and uploads pair a command with file bytes
 * and a name.
 */
using System;
using System.Threading.Tasks;
using Torvevik.Core.Common.Commands;
using Torvevik.Core.Common.Queries;
using Torvevik.Core.Mobile.Common.Features.Caching;

namespace Torvevik.Core.Mobile.Common.Mediator
{
    public interface IHttpMediator
    {
        Task Execute(ICommand commandRequest, Action successAction = null);
        Task Execute<TResult>(ICommand<TResult> commandRequest, Action<TResult> successAction = null);
        Task Request<TResult>(IQuery<TResult> queryRequest, Action<TResult> successAction = null, CacheRetrievalOption cacheOption = CacheRetrievalOption.Never, TimeSpan? cacheDuration = null);
        Task Upload<TResult>(ICommand<TResult> commandRequest, byte[] file, string fileName, Action<TResult> successAction = null);
    }
}
