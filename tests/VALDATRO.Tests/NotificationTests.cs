/*
 * Checks push-token registration, notification details, notification settings, offline starts and
 * logging. Most tests run the app through Phone against a LeagueApiServer and read both the
 * printed screens and the server's League store. One test instead configures the static App with
 * its own connectivity and messenger and captures Console.Error to read what the App Center logger
 * wrote, and another wires an HTTP mediator to read its request log.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using Plugin.Connectivity;
using Plugin.Connectivity.Abstractions;
using SimpleInjector;
using Torvevik.Core.Common.PubSub;
using Torvevik.Core.Mobile.Common.Configuration;
using Torvevik.Core.Mobile.Common.Logger;
using Torvevik.Core.Mobile.Common.Mediator;
using Torvevik.Core.Mobile.Common.Messages;
using Torvevik.Core.Mobile.Common.PlatformServices;
using VALDATRO.Mobile.Apps.Common;
using VALDATRO.Mobile.Apps.Common.Features.Logging;
using VALDATRO.Mobile.Common.Features.Ad;
using Xunit;

namespace VALDATRO.Tests
{
	/// <summary>
	/// Push token, notification details and settings, offline use and logging.
	/// </summary>
	public class NotificationTests
	{
		/// <summary>
		/// Splitting a screen on this text counts how many times the offline toast was printed.
		/// </summary>
		const string Offline = "toast: You are currently offline, and we could not retrieve your data.";

		class Connectivity : ConnectivityImplementation
		{
			/// <summary>
			/// Raises the connectivity-changed event by hand, so the test decides when the device
			/// goes on or off line.
			/// </summary>
			public void Change(bool connected) { OnConnectivityChanged(new ConnectivityChangedEventArgs { IsConnected = connected }); }
		}

		class Alerts : IAlertView
		{
			public void Show(string title, string message, string cancelTitle = "OK", params string[] otherButtons) { }
			public void ShowError(string message, string cancelTitle = "OK") { }
		}

		[Fact]
		public void KeptPushTokenIsSentAtTheNextStartAndTheServerKeepsIt()
		{
			using (var server = new LeagueApiServer())
			using (var phone = new Phone(server))
			{
				// After the first start the server has not marked the token submitted; after the
				// second it holds a token, which the test reads.
				phone.Run();
				Assert.False(server.League.FindUser(1).DeviceTokenSubmitted);
				phone.Run();
				var token = server.League.FindUser(1).DeviceToken;
				// The server holds another token (the one before the device's instance id was reset): the kept one is sent again.
				server.League.FindUser(1).DeviceToken = "old";
				// This start finds the server's token differs from the kept one and sends the kept
				// one again, so the server ends with the token read earlier and marked submitted.
				phone.Run();

				Assert.True(server.League.FindUser(1).DeviceTokenSubmitted);
				Assert.Equal(32, token.Length);
				Assert.Equal(token, server.League.FindUser(1).DeviceToken);
			}
		}

		[Fact]
		public void TappedNotificationOpensItsDetailsOverTheStart()
		{
			using (var server = new LeagueApiServer())
			using (var phone = new Phone(server))
			{
				// The notification arrives while the app is running, its details screen opens, and
				// btn_ok closes it back to the Favorites list.
				var screens = phone.Run("notification notification Game moved to 5 pm", "tap btn_ok");

				Assert.Contains("== Notification Details ==", screens[1]);
				Assert.Contains("[txt_message] TextView \"Game moved to 5 pm\"", screens[1]);
				Assert.Contains("2: \"Ashford HS\"", screens[2]);
			}
		}

		[Fact]
		public void SwitchedPreferencesAreShownAgainAndKeptByTheServer()
		{
			using (var server = new LeagueApiServer())
			using (var phone = new Phone(server))
			{
				// Drawer item 2 is the notification settings; two switches are flipped, then the
				// test leaves through Favorites and comes back, so screens[8] shows the settings
				// reloaded, and the restart shows what the server returns.
				var screens = phone.Run("menu home", "item drawer_list 2", "tap SwitchEnabled 1", "tap SwitchEnabled 4", "menu home", "item drawer_list 0", "menu home", "item drawer_list 2");
				var restarted = phone.Run("menu home", "item drawer_list 2");

				Assert.Contains("0: \"TEAM\" \"To receive notifications for a team,", screens[2]);
				Assert.Contains("3: \"Bus Changes\" \"\" [on]", screens[2]);
				foreach (var screen in new[] { screens[8], restarted[2] })
				{
					Assert.Contains("1: \"Documentation\" \"\" [off]", screen);
					Assert.Contains("4: \"Status Changes\" \"\" [off]", screen);
					Assert.Contains("5: \"Score Changes\" \"\" [on]", screen);
				}
			}
		}

		[Fact]
		public void OfflineStartUsesTheCachedUserWithOneThrottledAlert()
		{
			using (var server = new LeagueApiServer())
			using (var phone = new Phone(server))
			{
				// Bus Changes is switched off online first; the first offline start then runs
				// against a folder with no cached user, and the later offline start follows an
				// online one, so it finds the user cached.
				phone.Run("menu home", "item drawer_list 2", "tap SwitchEnabled 3");
				var unknown = phone.RunOffline();
				phone.Run();
				var cached = phone.RunOffline("menu home", "item drawer_list 2");

				// Skipping the text before the first toast leaves one piece per toast, so Single
				// means exactly one offline toast at start.
				Assert.Single(unknown[0].Split(Offline).Skip(1));
				Assert.DoesNotContain("crash", unknown[0]);
				Assert.Contains("toast: So You Know...", cached[0]);
				Assert.Contains(Offline, cached[0]);
				Assert.Contains("3: \"Bus Changes\" \"\" [off]", cached[2]);
			}
		}

		[Fact]
		public void OnlineStateFollowsConnectivityAndMessagesAndIsLogged()
		{
			var connectivity = new Connectivity();
			var messenger = new Messenger();
			// Console.Error is swapped for a writer that catches the log lines, and restored in
			// finally even when an assertion fails.
			var error = Console.Error;
			var written = new StringWriter();
			Console.SetError(written);
			try
			{
				AppCenter.Start(AppSettings.AppCenterApiKeyAndroid, typeof(Analytics), typeof(Crashes));
				App.Configure(connectivity, messenger, new AppCenterLogger());

				// App.IsOnline follows whichever came last: a connectivity event or an online or
				// offline message on the messenger.
				connectivity.Change(true);
				Assert.True(App.IsOnline);
				messenger.Publish(new DeviceOfflineMessage());
				Assert.False(App.IsOnline);
				messenger.Publish(new DeviceOnlineMessage());
				Assert.True(App.IsOnline);
				connectivity.Change(false);
				Assert.False(App.IsOnline);
				App.Logger.LogException(new InvalidOperationException("no cache"));
			}
			finally
			{
				Console.SetError(error);
			}

			Assert.Contains("Analytics: Logged Message: Device Online\n", written.ToString());
			Assert.Contains("Analytics: Logged Message: Device Offline\n", written.ToString());
			Assert.Contains("Crashes: System.InvalidOperationException: no cache", written.ToString());
		}

		[Fact]
		public async Task HttpLogKeepsEachRequestWithoutThePassword()
		{
			using (var server = new LeagueApiServer())
			{
				var container = new Container();
				CoreCommonConfiguration.Configure(container, server.ApiUrl, Directory.CreateTempSubdirectory("valdatro").FullName, null, new[] { typeof(App).Assembly });
				container.RegisterInstance<IConnectivity>(CrossConnectivity.Current);
				container.RegisterInstance<IAlertView>(new Alerts());
				// The login is answered with BadRequest, yet both the request and its completion
				// are logged, with the password written as five asterisks.
				await container.GetInstance<IHttpMediator>().Execute(new AdLoginCommand { Username = "jmorales", Password = "falcons2024" });

				var log = container.GetInstance<ILogger>().GetLog();
				Assert.Contains(log, x => x.EndsWith("Making POST request to: " + server.ApiUrl + "execute/AdLoginCommand, with data: {\"UserId\":0,\"Username\":\"jmorales\",\"Password\":\"*****\"}"));
				Assert.Contains(log, x => x.EndsWith("Request complete to " + server.ApiUrl + "execute/AdLoginCommand. Status code: BadRequest"));
				Assert.DoesNotContain(log, x => x.Contains("falcons2024"));
			}
		}
	}
}
