// Stand-in for the RestSharp.Portable package: hands each request on to System.Net.Http.HttpClient.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace RestSharp.Portable
{
	public interface IRestRequest
	{
		string Resource { get; }

		HttpMethod Method { get; }
	}

	public interface IRestResponse
	{
		HttpStatusCode StatusCode { get; }

		byte[] RawBytes { get; }
	}

	public class RestRequest : IRestRequest
	{
		object body;
		readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
		readonly List<Tuple<string, byte[], string>> files = new List<Tuple<string, byte[], string>>();

		public RestRequest(string resource, HttpMethod method)
		{
			Resource = resource;
			Method = method;
		}

		public string Resource { get; }

		public HttpMethod Method { get; }

		public IRestRequest AddBody(object obj)
		{
			body = obj;
			return this;
		}

		/// <summary>
		/// Each public readable property with a value becomes a form field.
		/// </summary>
		public IRestRequest AddObject(object obj)
		{
			foreach (var property in obj.GetType().GetProperties())
			{
				var value = property.CanRead && property.GetIndexParameters().Length == 0 ? property.GetValue(obj) : null;
				if (value != null)
					fields.Add(new KeyValuePair<string, string>(property.Name, Convert.ToString(value, CultureInfo.InvariantCulture)));
			}
			return this;
		}

		public IRestRequest AddFile(string name, byte[] data, string fileName)
		{
			files.Add(Tuple.Create(name, data, fileName));
			return this;
		}

		internal HttpContent CreateContent()
		{
			if (files.Count > 0)
			{
				var multipart = new MultipartFormDataContent();
				foreach (var field in fields)
					multipart.Add(new StringContent(field.Value), field.Key);
				foreach (var file in files)
					multipart.Add(new ByteArrayContent(file.Item2), file.Item1, file.Item3);
				return multipart;
			}
			if (fields.Count > 0)
				return new FormUrlEncodedContent(fields);
			if (body != null)
				return new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
			return null;
		}
	}

	public class RestClient
	{
		readonly HttpClient httpClient = new HttpClient();
		readonly string baseUrl;

		public RestClient(string baseUrl)
		{
			this.baseUrl = baseUrl;
		}

		/// <summary>
		/// When false, a response whose status is not a success throws.
		/// </summary>
		public bool IgnoreResponseStatusCode { get; set; }

		/// <summary>
		/// A connection that can't be made throws a WebException with the ConnectFailure status.
		/// </summary>
		public async Task<IRestResponse> Execute(IRestRequest request, CancellationToken ct)
		{
			var url = baseUrl.TrimEnd('/') + "/" + request.Resource.TrimStart('/');
			using (var message = new HttpRequestMessage(request.Method, url))
			{
				message.Content = ((RestRequest)request).CreateContent();
				HttpResponseMessage sent;
				try
				{
					sent = await httpClient.SendAsync(message, ct);
				}
				catch (HttpRequestException e) when (e.HttpRequestError == HttpRequestError.ConnectionError)
				{
					throw new WebException(e.Message, e, WebExceptionStatus.ConnectFailure, null);
				}
				using (var response = sent)
				{
					if (!IgnoreResponseStatusCode)
						response.EnsureSuccessStatusCode();
					return new RestResponse(response.StatusCode, await response.Content.ReadAsByteArrayAsync(ct));
				}
			}
		}

		class RestResponse : IRestResponse
		{
			public RestResponse(HttpStatusCode statusCode, byte[] rawBytes)
			{
				StatusCode = statusCode;
				RawBytes = rawBytes;
			}

			public HttpStatusCode StatusCode { get; }

			public byte[] RawBytes { get; }
		}
	}
}
