using System;
using System.Linq;
using LeagueApi;
using Microsoft.AspNetCore.Builder;

namespace VALDATRO.Tests
{
	/// <summary>
	/// Runs the league server's stand-in in this process on a free loopback port.
	/// </summary>
	public sealed class LeagueApiServer : IDisposable
	{
		readonly WebApplication app = LeagueServer.Create(new[] { "--urls", "http://127.0.0.1:0", "--Logging:LogLevel:Default", "Warning" });

		public LeagueApiServer()
		{
			app.StartAsync().GetAwaiter().GetResult();
			ApiUrl = app.Urls.First() + "/api/";
		}

		public string ApiUrl { get; }

		public void Dispose()
		{
			app.StopAsync().GetAwaiter().GetResult();
			((IDisposable)app).Dispose();
		}
	}
}
