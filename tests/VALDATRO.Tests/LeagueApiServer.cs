using System;
using System.Linq;
using LeagueApi;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;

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

		/// <summary>
		/// The server's store, for a test to see what the app's commands left there or to change the league's data.
		/// </summary>
		public League League => app.Services.GetRequiredService<League>();

		public void Dispose()
		{
			app.StopAsync().GetAwaiter().GetResult();
			((IDisposable)app).Dispose();
		}
	}
}
