/*
 * Declares an HTTP client contract addressed by endpoint strings, where each verb method passes
 * its TResult to an optional success callback and takes a cancellation token. Only Get and Post
 * accept cache options, and PostFile and PutFile add raw file bytes and a file name. The remaining
 * members are hooks for the stages of a request: before execution, checking the raw result string,
 * success, unreachable host, exception, error response and unauthorized.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using RestSharp.Portable;
using Torvevik.Core.Mobile.Common.Features.Caching;

namespace Torvevik.Core.Mobile.Common.Network
{
    public interface IApiService
    {
        event EventHandler<IRestResponse> ErrorReceived;
        /// <summary>
        /// The default new CancellationToken() can never be cancelled.
        /// </summary>
        Task Get<TResult>(string endpoint, Action<TResult> successAction = null, CacheRetrievalOption cacheOption = CacheRetrievalOption.Never, TimeSpan? cacheDuration = null, CancellationToken cancellationToken = new CancellationToken());
        Task Post<TResult>(string endpoint, object data, Action<TResult> successAction = null, CacheRetrievalOption cacheOption = CacheRetrievalOption.Never, TimeSpan? cacheDuration = null, CancellationToken cancellationToken = new CancellationToken());

        Task PostFile<TResult>(string endpoint, object data, byte[] file, string fileName, Action<TResult> successAction = null, CancellationToken cancellationToken = new CancellationToken());
        Task Put<TResult>(string endpoint, object data, Action<TResult> successAction = null,CancellationToken cancellationToken= new CancellationToken());

        Task PutFile<TResult>(string endpoint, object data, byte[] file, string fileName, Action<TResult> successAction = null, CancellationToken cancellationToken = new CancellationToken());
        Task Delete<TResult>(string endpoint, Action<TResult> successAction = null, CancellationToken cancellationToken = new CancellationToken());

        void OnBeforeRequestExecuted(IRestRequest request);
        bool ResponseIsValid(string resultString);
        void OnRequestSuccess<TResult>(IRestRequest request, TResult result);

        void OnHostNotReachable();
        void OnRequestException(Exception e);
        void OnRequestError(IRestResponse response);
        void OnRequestUnauthorized();

        /// <summary>
        /// dateToCheck is passed by reference, so an implementation can update the caller's own
        /// nullable timestamp.
        /// </summary>
        void ShowThrottledMessage(ref DateTime? dateToCheck, string message);
    }
}
