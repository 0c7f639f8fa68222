/*
 * Performs REST calls against one API base URL and reports outcomes through callbacks and alerts
 * rather than return values. Every verb method funnels into MakeRequest, which may answer from the
 * cache, stops when offline, sends the request with retries on connection failures, and passes the
 * response to HandleResponse. HandleResponse sorts the status code, deserializes the body, writes
 * the cache, and then calls the success callback and the OnRequestSuccess hook. Subclasses change
 * behavior through the virtual On* hooks, and static dates throttle alerts across all instances.
 */
using System;
using System.Net.Http;
using Newtonsoft.Json;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Plugin.Connectivity.Abstractions;
using RestSharp.Portable;
using Torvevik.Core.Mobile.Common.Features.Caching;
using Torvevik.Core.Mobile.Common.Logger;
using Torvevik.Core.Mobile.Common.PlatformServices;
using Torvevik.Core.Common.Commands;
using Torvevik.Core.Common.Mediator;

namespace Torvevik.Core.Mobile.Common.Network
{
    public class ApiService : IApiService
    {
        readonly string apiUrl;
        readonly IConnectivity connectivity;
        readonly RestClient client;
        readonly IAlertView alertView;
        readonly IMediator mediator;
        readonly ILogger logger;

        /// <summary>
        /// Each static date records when its kind of alert was last shown, shared by all instances;
        /// ShowThrottledMessage uses it for a two-second window.
        /// </summary>
        static DateTime? lastReachabilityDate;

        static DateTime? lastUnauthorizedDate;

        /// <summary>
        /// OnRequestException and OnRequestError both use this date, so an exception and an error
        /// status within two seconds produce one alert.
        /// </summary>
        static DateTime? lastErrorDate;

        /// <summary>
        /// Set once the offline cache notice has been shown; only a cache hit served while online
        /// clears it, so the notice then can appear again.
        /// </summary>
        static bool cachedMessageShown;

        public ApiService(string apiUrl, IConnectivity connectivity, IAlertView alertView, IMediator mediator, ILogger logger)
        {
            this.logger = logger;
            this.apiUrl = apiUrl;
            this.alertView = alertView;
            this.connectivity = connectivity;
            this.mediator = mediator;
            // With response status codes ignored, error statuses come back as responses for
            // HandleResponse to sort instead of surfacing as exceptions.
            client = new RestClient(apiUrl)
            {
                IgnoreResponseStatusCode = true
            };

        }

        /// <summary>
        /// Get sends no body, so its cache key ends in "_null", the JSON text for a null object.
        /// </summary>
        public async Task Get<TResult>(string endpoint, Action<TResult> successAction = null,
            CacheRetrievalOption cacheOption = CacheRetrievalOption.Never, TimeSpan? cacheDuration = null,
            CancellationToken cancellationToken = new CancellationToken())
        {
            await MakeRequest(endpoint, HttpMethod.Get, null, null, null, successAction, cacheOption, cacheDuration, cancellationToken);
        }

        public async Task Post<TResult>(string endpoint, object data, Action<TResult> successAction = null,
            CacheRetrievalOption cacheOption = CacheRetrievalOption.Never, TimeSpan? cacheDuration = null,
            CancellationToken cancellationToken = new CancellationToken()) 
        {
            await MakeRequest(endpoint, HttpMethod.Post, data, null, null, successAction, cacheOption, cacheDuration, cancellationToken);
        }

        /// <summary>
        /// PostFile, Put, PutFile and Delete take no cache options, so they never read or write the
        /// cache.
        /// </summary>
        public async Task PostFile<TResult>(string endpoint, object data, byte[] file, string fileName, Action<TResult> successAction = null, CancellationToken cancellationToken = new CancellationToken())
        {
            await MakeRequest(endpoint, HttpMethod.Post, data, file, fileName, successAction, cancellationToken: cancellationToken);
        }


        public async Task Put<TResult>(string endpoint, object data, Action<TResult> successAction = null, CancellationToken cancellationToken = new CancellationToken())
        {
            await MakeRequest(endpoint, HttpMethod.Put, data, null, null, successAction, cancellationToken: cancellationToken); 
        }

        public async Task PutFile<TResult>(string endpoint, object data, byte[] file, string fileName, Action<TResult> successAction = null, CancellationToken cancellationToken = new CancellationToken())
        {
            await MakeRequest(endpoint, HttpMethod.Put, data, file, fileName, successAction, cancellationToken: cancellationToken);
        }

        public async Task Delete<TResult>(string endpoint, Action<TResult> successAction = null, CancellationToken cancellationToken = new CancellationToken())
        {
            await MakeRequest(endpoint, HttpMethod.Delete, null, null, null, successAction, cancellationToken: cancellationToken);
        }

        async Task MakeRequest<TResult> (string endpoint, HttpMethod method, object data, byte[] file, string fileName, Action<TResult> successAction = null,
            CacheRetrievalOption cacheOption = CacheRetrievalOption.Never, TimeSpan? cacheDuration = null,
            CancellationToken cancellationToken = new CancellationToken(), int retryCount = 0)
        {
            var dataJson = JsonConvert.SerializeObject(data);
            // The key ties a cached value to both endpoint and body, e.g. endpoint
            // "request/GetItems" with data {"Page":2} gives request/GetItems_{"Page":2}.
            var cacheKey = endpoint + "_" + dataJson;
            // Connectivity is read once here for both the cache decision and the offline check; a
            // retry reads it again.
            var canReachHost = this.connectivity.IsConnected; 
     
            // Always reads the cache before every request, online or not; OnlyWhenOffline reads it
            // only with no connection; Never skips it.
            if((cacheOption == CacheRetrievalOption.OnlyWhenOffline && !canReachHost) || cacheOption == CacheRetrievalOption.Always) 
            { 
                // Goes through the in-process mediator to GetItemFromCacheQueryHandler, which
                // gives default(TResult) for a missing or expired entry.
                var cachedValue = this.mediator.Request(new GetItemFromCacheQuery<TResult>(cacheKey)); 
                if (cachedValue != null)
                {
                    this.ShowCacheMessage(canReachHost);
                    this.logger.Log($"Cache hit: {cacheKey}");

                    if (successAction != null)
                    {
                        successAction(cachedValue);
                    }

                    // A hit ends the call without contacting the server, so under Always a cached
                    // value is served until it expires.
                    return;
                }

                this.logger.Log($"Cache miss: {cacheKey}");
            }
            
            // Reached when offline with no cache read, or after a cache miss; the caller's
            // callback is not invoked.
            if(!canReachHost)
            {
                this.OnHostNotReachable();

                return;
            }

            // The logged body goes through CleanseData first so a Password value is masked.
            this.logger.Log($"Making {method} request to: {apiUrl}{endpoint}, with data: {CleanseData(dataJson)}");

            var request = new RestRequest(endpoint, method);

            // With a file the request becomes a multipart upload under the part name "file", and
            // the data object is added with AddObject instead of as a JSON body.
            if (file != null)
            {
                request.AddFile("file", file, fileName);
                if (data != null)
                    request.AddObject(data);
            }
            else if (data != null)
            {
                request.AddBody(data);
            }

            // Last point where a subclass can change the request before it is sent; the base does
            // nothing.
            OnBeforeRequestExecuted(request);

            IRestResponse response;
            try
            {
                response = await this.client.Execute(request, cancellationToken);
            }
            catch (System.Net.WebException wex)
            {
                // Only a connect failure while the device still reports a connection is retried, a
                // second apart: retryCount 0 through 9 retry, so at most 11 attempts, and a
                // failing eleventh attempt falls through to the error alert.
                if(wex.Status == System.Net.WebExceptionStatus.ConnectFailure && this.connectivity.IsConnected && retryCount < 10)
                {
                    await Task.Delay(1000);
                    this.logger.Log("Retry: " + retryCount);
                    // The retry runs the whole of MakeRequest again, so the cache option and
                    // connectivity are checked anew.
                    await MakeRequest<TResult>(endpoint, method, data, file, fileName, successAction, cacheOption, cacheDuration, cancellationToken, retryCount + 1);

                    return;
                }
   
                // The exception is not passed on, so hook overrides see null for network failures.
                OnRequestException(null);

                this.logger.Log(wex.Message);
                return;
            }
            catch (OperationCanceledException) when (cancellationToken.IsCancellationRequested)
            {
                // A cancelled request ends as cancelled, with no error alert.
                throw;
            }
            catch(Exception e) {

                // Any other failure, including a cancellation not requested through this call's
                // token, ends in the throttled error alert and a log line.
                OnRequestException(e);

                this.logger.Log(e.Message);

                return;
            }
            
            this.HandleResponse(endpoint, request, response, cacheKey, successAction, cacheOption, cacheDuration);
        }

        string CleanseData(string dataString)
        {
            // Example: {"User":"a","Password":"x"} is logged as {"User":"a","Password":"*****"}.
            return Regex.Replace(dataString, "\"Password\":\"(.*)\"", "\"Password\":\"*****\"");
       
        }

        void HandleResponse<TResult>(string endpoint, IRestRequest request, IRestResponse response, string cacheKey, Action<TResult> successAction = null,
            CacheRetrievalOption cacheOption = CacheRetrievalOption.Never, TimeSpan? cacheDuration = null ) 
        {
            // The body is decoded as UTF-8 whatever its content type; that same text is logged,
            // validated, parsed and cached.
            var resultString = Encoding.UTF8.GetString(response.RawBytes, 0,
                response.RawBytes.Length);

            this.logger.Log($"Request complete to {apiUrl}{endpoint}. Status code: {response.StatusCode}");

            // 401 and 403 end here with the unauthorized alert; their body is logged but never
            // handed to the callback.
            if (response.StatusCode == System.Net.HttpStatusCode.Forbidden || response.StatusCode == System.Net.HttpStatusCode.Unauthorized)
            {
                logger.Log(resultString);
                this.OnRequestUnauthorized();

                return;
            }

            // Any status other than 200 and 201 is logged; of these only 400 can still go on, and
            // only when ResponseIsValid accepts the body.
            if (response.StatusCode != System.Net.HttpStatusCode.OK 
                && response.StatusCode != System.Net.HttpStatusCode.Created) 
            {
                this.logger.Log(resultString);
                
                if (response.StatusCode != System.Net.HttpStatusCode.BadRequest)
                {
                    this.OnRequestError(response);

                    return;
                }
                else
                {
                    // The base ResponseIsValid accepts everything, so a 400 body is then
                    // deserialized and passed to the success callback like a 200.
                    if (!this.ResponseIsValid(resultString))
                    {
                        return;
                    }
                }              
            }


            if (resultString == null)
            {
                return;
            }
            TResult result;
            // A byte[] result takes the raw response bytes directly instead of parsing them as
            // JSON.
            if (typeof(TResult) == typeof(byte[]))
            {
                result = (TResult)(object)response.RawBytes;
            }
            else
            {
                result = JsonConvert.DeserializeObject<TResult>(resultString);
            }
          
            // The raw response text is stored, not the parsed result, so the cache read later
            // deserializes it again as TResult; a byte[] result is stored as its JSON (base64) form,
            // which reads back as the same bytes.
            if (cacheOption == CacheRetrievalOption.Always || cacheOption == CacheRetrievalOption.OnlyWhenOffline)
            {
                logger.Log($"AddItemToCacheCommand Key:{cacheKey}, Seconds: {(cacheDuration.HasValue ? cacheDuration.Value.TotalSeconds.ToString() : "Infinite")}");

                // Both cache-reading options also write the cache. The expiry is now plus the
                // duration, e.g. 30 minutes gives UtcNow plus 1800 seconds; with no duration a
                // null expiry is stored, which never lapses.
                this.mediator.Execute(new AddItemToCacheCommand( new CacheItem()
                {
                    Key = cacheKey,
                    Value = typeof(TResult) == typeof(byte[]) ? JsonConvert.SerializeObject(result) : resultString,
                    ExpireDateUtc = cacheDuration.HasValue ? (DateTime?)DateTime.UtcNow.AddSeconds(cacheDuration.Value.TotalSeconds) : null
                }));
            }

            // The callback runs after the cache write and before the OnRequestSuccess hook.
            if (successAction != null)
            {
                successAction(result);
            }

            this.OnRequestSuccess(request, result);
        }


		void ShowCacheMessage(bool canReachHost)
		{
			if (!canReachHost && !cachedMessageShown)
			{
				cachedMessageShown = true;
                alertView.Show("So You Know...",
					"You are not connected to the Internet. All data being displayed is as it was the last time the device was connected.", "OK");
			}
			else if (canReachHost)
			{
				cachedMessageShown = false;
			}
		}




		/// <summary>
		/// Raised by OnRequestError, that is for error statuses other than 400, 401 and 403, before
		/// the alert is shown.
		/// </summary>
		public event EventHandler<IRestResponse> ErrorReceived;


		public virtual void OnBeforeRequestExecuted(IRestRequest request)
        {
         
        }

        /// <summary>
        /// Called only for 400 responses; returning false stops HandleResponse before the body is
        /// parsed or the callback runs.
        /// </summary>
        public virtual bool ResponseIsValid(string resultString)
        {
            return true;
        }

        public virtual void OnRequestSuccess<TResult>(IRestRequest request, TResult result)
        {
         
        }

        public virtual void OnHostNotReachable()
        {
            // Offline alerts throttle on their own date, apart from error and unauthorized alerts.
            ShowThrottledMessage(ref lastReachabilityDate, "You are currently offline, and we could not retrieve your data. Please check your Internet connection and try reloading.");
        }

        public virtual void OnRequestException(Exception e)
        {
            ShowThrottledMessage(ref lastErrorDate, "An error has occurred while processing your request. Please try again later.");
        }

        public virtual void OnRequestError(IRestResponse response)
        {
            if(this.ErrorReceived != null)
            {
                this.ErrorReceived(this, response);
            }

              ShowThrottledMessage(ref lastErrorDate, "An error has occurred while processing your request. Please try again later.");
        }

        public virtual void OnRequestUnauthorized()
        {
            ShowThrottledMessage(ref lastUnauthorizedDate, "You do not have access to perform this request. Please contact your administrator and try again.");
        }

        public void ShowThrottledMessage(ref DateTime? dateToCheck, string message)
        {
            // Shown when no alert of this kind has appeared yet or the last is more than two
            // seconds old: after one at 10:00:00, a call at 10:00:01 is dropped and one at
            // 10:00:03 is shown. Local time is used.
            if(!dateToCheck.HasValue || dateToCheck.Value.AddSeconds(2) < DateTime.Now)
            {
                alertView.ShowError(message, "OK");
                dateToCheck = DateTime.Now;
            }
        }


    }
}
