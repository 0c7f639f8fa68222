/*
 * Resolves the app's HTTP mediator from a container wired to one LeagueApiServer shared by the
 * whole class, with a connectivity and an alert view owned by each test instance. Each test sends
 * one query or command and checks both what reached the callback and what the mediator passed to
 * the alert view.
 */
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Plugin.Connectivity;
using Plugin.Connectivity.Abstractions;
using SimpleInjector;
using Torvevik.Core.Mobile.Common.Configuration;
using Torvevik.Core.Mobile.Common.Features.Caching;
using Torvevik.Core.Mobile.Common.Mediator;
using Torvevik.Core.Mobile.Common.PlatformServices;
using VALDATRO.Mobile.Apps.Common;
using VALDATRO.Mobile.Common.Features.Favorites;
using VALDATRO.Mobile.Common.Features.Schools;
using VALDATRO.Mobile.Common.Features.Security;
using Xunit;

namespace VALDATRO.Tests
{
	/// <summary>
	/// The app's own HttpMediator against the league server's stand-in.
	/// </summary>
	public class LeagueApiTests : IClassFixture<LeagueApiServer>
	{
		/// <summary>
		/// Lets a test switch the reported connection off between two calls.
		/// </summary>
		class Connectivity : ConnectivityImplementation
		{
			public bool Connected = true;
			public override bool IsConnected => Connected;
		}

		class Alerts : IAlertView
		{
			public List<string> Shown = new List<string>();
			public void Show(string title, string message, string cancelTitle = "OK", params string[] otherButtons) { Shown.Add(message); }
			public void ShowError(string message, string cancelTitle = "OK") { Shown.Add(message); }
		}

		readonly Connectivity connectivity = new Connectivity();
		readonly Alerts alerts = new Alerts();
		readonly IHttpMediator mediator;

		public LeagueApiTests(LeagueApiServer server)
		{
			var container = new Container();
			var folder = Directory.CreateTempSubdirectory("valdatro").FullName;
			// xUnit builds a new instance for each test, so each test gets its own temp folder and
			// no cached answer carries over from another test.
			CoreCommonConfiguration.Configure(container, server.ApiUrl, folder, null, new[] { typeof(AddItemToCacheCommand).Assembly, typeof(IoC).Assembly });
			container.RegisterInstance<IConnectivity>(connectivity);
			container.RegisterInstance<IAlertView>(alerts);
			mediator = container.GetInstance<IHttpMediator>();
		}

		[Fact]
		public async Task QueryIsAnswered()
		{
			SearchDto search = null;
			await mediator.Request(new GetSearchDtoQuery(), x => search = x);

			Assert.Equal(4, search.Schools.Count);
			Assert.Contains(search.Schools, x => x.Name == "Ashford High School" && x.Color1 == "Navy");
			Assert.Empty(alerts.Shown);
		}

		[Fact]
		public async Task OfflineQueryIsServedFromTheCache()
		{
			var query = new GetSchoolAdministratorsFromApiQuery { ApiSchoolId = 1 };
			List<SchoolAdministratorDto> online = null, offline = null;
			// The first request, while connected, fills the cache; after disconnecting, the same
			// query is answered from the cache, and an offline notice is still shown.
			await mediator.Request(query, x => online = x, CacheRetrievalOption.OnlyWhenOffline);
			connectivity.Connected = false;
			await mediator.Request(query, x => offline = x, CacheRetrievalOption.OnlyWhenOffline);

			Assert.Equal(2, online.Count);
			Assert.Equal(online.ConvertAll(x => x.LastName), offline.ConvertAll(x => x.LastName));
			Assert.Contains(alerts.Shown, x => x.StartsWith("You are not connected to the Internet."));
		}

		[Fact]
		public async Task ValidationErrorsReachTheAlertView()
		{
			UserDto user = null;
			// A Uid that is not a GUID makes the server reject the command, so the callback is
			// never called and the errors arrive as one alert with a bulleted list.
			await mediator.Execute(new CreateUserCommand { Uid = "not a guid", DeviceType = DeviceType.Android }, x => user = x);

			Assert.Null(user);
			Assert.Contains(alerts.Shown, x => x.StartsWith("The following errors have occurred.") && x.Contains("\n• "));
		}

		[Fact]
		public async Task UnauthorizedShowsTheNoAccessAlert()
		{
			var done = false;
			// User 99999 is refused by the server, so the completion callback is skipped and the
			// no-access text is the only alert.
			await mediator.Execute(new MarkFavoriteCommand { UserId = 99999 }, () => done = true);

			Assert.False(done);
			Assert.Equal(new[] { "You do not have access to perform this request. Please contact your administrator and try again." }, alerts.Shown);
		}
	}
}
