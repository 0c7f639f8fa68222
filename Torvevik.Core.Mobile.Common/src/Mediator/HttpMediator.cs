/*
 * Sends commands, queries and uploads to the API as POSTs through ApiService, naming each endpoint
 * after the request's runtime type. Command callbacks receive the unwrapped Result of the
 * CommandResultBase the server returns, while query callbacks receive the deserialized body
 * directly, and only queries can use the cache. For 400 responses it reads the body as a
 * CommandResultBase and, when that has errors, lists them in one alert and stops the success
 * callback.
 */
using System;
using System.Threading.Tasks;
using Torvevik.Core.Common.Commands;
using Torvevik.Core.Common.Queries;
using Torvevik.Core.Common.Mediator;
using Torvevik.Core.Common.Validation;
using Torvevik.Core.Mobile.Common.Features.Caching;
using Torvevik.Core.Mobile.Common.Logger;
using Torvevik.Core.Mobile.Common.Network;
using Plugin.Connectivity.Abstractions;
using Torvevik.Core.Mobile.Common.PlatformServices;

namespace Torvevik.Core.Mobile.Common.Mediator
{
   
    public class HttpMediator : ApiService, IHttpMediator
    {
        IAlertView alertView;
 
        public HttpMediator(string apiUrl, IConnectivity connectivity, IAlertView alertView, IMediator mediator, ILogger logger) : base(apiUrl, connectivity, alertView, mediator, logger)
        {
            this.alertView = alertView;
        }

        /// <summary>
        /// The response is read as a plain CommandResultBase, and the caller's callback takes no
        /// arguments; with no callback the wrapper stays null and nothing is invoked on success.
        /// </summary>
        public async Task Execute(ICommand commandRequest, Action successAction = null)
        {      
            Action<CommandResultBase> successActionWrapper = null;
            if (successAction != null)
            {
                successActionWrapper = (result) =>
                {
                    successAction();
                };
            }

            await base.Post(GetEndpoint("execute", commandRequest), commandRequest, successActionWrapper);
        }

        public async Task Execute<TResult>(ICommand<TResult> commandRequest, Action<TResult> successAction = null)
        {      
            // Always built, so the body is read as CommandResultBase<TResult> and its Result
            // passed on; the null-conditional call skips a missing callback.
            Action<CommandResultBase<TResult>> successActionWrapper = (result) =>
            {
                successAction?.Invoke(result.Result);
            };

            await base.Post(GetEndpoint("execute", commandRequest), commandRequest, successActionWrapper);
        }

        public async Task Request<TResult>(IQuery<TResult> queryRequest,
            Action<TResult> successAction = null, CacheRetrievalOption cacheOption = CacheRetrievalOption.Never,
            TimeSpan? cacheDuration = null)
        {
            // Only queries pass cache options through; commands and uploads use ApiService's
            // default of no caching.
            await base.Post(GetEndpoint("request", queryRequest), queryRequest, successAction, cacheOption, cacheDuration);
        }

        public async Task Upload<TResult>(ICommand<TResult> commandRequest, byte[] file, string fileName,
            Action<TResult> successAction = null)
        {
            Action<CommandResultBase<TResult>> successActionWrapper = (result) =>
            {
                successAction?.Invoke(result.Result);
            };

            await base.PostFile(GetEndpoint("upload", commandRequest), commandRequest, file, fileName, successActionWrapper);
        }

        string GetEndpoint(string resource, object data)
        {
            // Example: a query of class GetOrdersQuery sent through Request goes to
            // "request/GetOrdersQuery", relative to the client's base URL.
            return resource + "/" + data.GetType().Name;
        }

        public override bool ResponseIsValid(string resultString)
        {
            // ApiService calls this only for 400 responses; returning false makes it drop the
            // response without calling the success callback.
            var commandResultBase = Newtonsoft.Json.JsonConvert.DeserializeObject<CommandResultBase>(resultString);

            if(commandResultBase != null && commandResultBase.HasErrors)
            {
                this.OnValidationError(commandResultBase);

                return false;
            }

            return true;
        }

        public virtual void OnValidationError(CommandResultBase commandResultBase)
        {
            string errors = "The following errors have occurred. Please fix them and try again: ";

            // Each error adds a new bullet line, so two errors give the prefix followed by two "•
            // message" lines.
            foreach(var e in commandResultBase.Errors)
            {
                errors = errors + "\n• " + e.ErrorMessage;
            }
               
            this.alertView.ShowError(errors, "OK");
        }   
    }
}
