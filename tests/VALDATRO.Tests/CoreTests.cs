/*
 * Exercises app services directly, with no server or device. The cache is reached through a
 * mediator built by the core configuration; the messenger and the standings, game cell, share
 * text, notification text and month list services are called on values built in each test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Plugin.Connectivity;
using SimpleInjector;
using Torvevik.Core.Common.Mediator;
using Torvevik.Core.Common.PubSub;
using Torvevik.Core.Mobile.Common.Configuration;
using Torvevik.Core.Mobile.Common.Features.Caching;
using Torvevik.Core.Mobile.Common.PlatformServices;
using Plugin.Connectivity.Abstractions;
using VALDATRO.Mobile.Apps.Common.Services;
using VALDATRO.Mobile.Common.Calendar;
using VALDATRO.Mobile.Common.Features.Games;
using VALDATRO.Mobile.Common.Features.Notifications;
using VALDATRO.Mobile.Common.Features.Standings;
using Xunit;

namespace VALDATRO.Tests
{
	public class CoreTests
	{
		/// <summary>
		/// Records each message instead of showing it, so a mediator call that reports something
		/// needs no screen.
		/// </summary>
		class SilentAlerts : IAlertView
		{
			public List<string> Shown = new List<string>();
			public void Show(string title, string message, string cancelTitle = "OK", params string[] otherButtons) { Shown.Add(message); }
			public void ShowError(string message, string cancelTitle = "OK") { Shown.Add(message); }
		}

		/// <summary>
		/// Each call configures a new container with a new temp folder, so every test starts with
		/// an empty cache; the API address points at loopback port 1.
		/// </summary>
		static IMediator ConfiguredMediator()
		{
			var container = new Container();
			var folder = Directory.CreateTempSubdirectory("valdatro").FullName;
			CoreCommonConfiguration.Configure(container, "http://127.0.0.1:1/api/", folder, null, new[] { typeof(AddItemToCacheCommand).Assembly });
			container.RegisterSingleton<IConnectivity>(() => CrossConnectivity.Current);
			container.RegisterSingleton<IAlertView, SilentAlerts>();
			return container.GetInstance<IMediator>();
		}

		[Fact]
		public void CacheKeepsItemsByKeyUntilTheyExpire()
		{
			var mediator = ConfiguredMediator();
			// The second add under key "a" replaces the first, and "old" is stored already past
			// its expiry, so only [3] comes back and both "old" and the never-added "none" give
			// null.
			mediator.Execute(new AddItemToCacheCommand(new CacheItem { Key = "a", Value = "[1,2]" }));
			mediator.Execute(new AddItemToCacheCommand(new CacheItem { Key = "a", Value = "[3]" }));
			mediator.Execute(new AddItemToCacheCommand(new CacheItem { Key = "old", Value = "[4]", ExpireDateUtc = DateTime.UtcNow.AddSeconds(-1) }));

			Assert.Equal(new[] { 3 }, mediator.Request(new GetItemFromCacheQuery<List<int>>("a")));
			Assert.Null(mediator.Request(new GetItemFromCacheQuery<List<int>>("old")));
			Assert.Null(mediator.Request(new GetItemFromCacheQuery<List<int>>("none")));
		}

		[Fact]
		public void MessengerDeliversUntilUnsubscribed()
		{
			var messenger = new Messenger();
			var got = new List<string>();
			// Subscribe returns the token that Unsubscribe takes; the int handler never runs
			// because only strings are published, and "two" is not delivered once unsubscribed.
			var subscription = messenger.Subscribe<string>(this, got.Add);
			messenger.Subscribe<int>(this, x => got.Add("int"));

			messenger.Publish("one");
			messenger.Unsubscribe(subscription);
			messenger.Publish("two");

			Assert.Equal(new[] { "one" }, got);
		}

		[Fact]
		public void StandingsAreDistinctByTeamAndUnrankedGoLast()
		{
			// Charlie appears twice under team 3 and is kept once; ranked teams come first in
			// ranking order, 1 then 2, and Alpha with ranking 0 goes last, giving 3, 2, 1, each
			// row stamped with the current team id 2.
			var standings = new List<StandingDto> {
				new StandingDto { ApiTeamId = 1, SchoolName = "Alpha", Ranking = 0, LeagueWinPct = "1.000" },
				new StandingDto { ApiTeamId = 2, SchoolName = "Bravo", Ranking = 2, LeagueWinPct = ".250" },
				new StandingDto { ApiTeamId = 3, SchoolName = "Charlie", Ranking = 1, LeagueWinPct = ".750" },
				new StandingDto { ApiTeamId = 3, SchoolName = "Charlie", Ranking = 1, LeagueWinPct = ".100" },
			};

			var result = new StandingsService().GetConfiguredStandings(standings, 2);

			Assert.Equal(new[] { 3, 2, 1 }, result.Select(x => x.ApiTeamId));
			Assert.All(result, x => Assert.Equal(2, x.CurrentTeamId));
		}

		[Fact]
		public void ScoreTextAndWinnerFollowLowScoreWins()
		{
			var service = new GameCellService();
			// With LowScoreWins the lower home score 72.50 wins, the text drops the trailing zeros
			// to "72.5", and a game with no scores shows "-".
			var golf = new GameDto { HomeScoreDecimal = 72.50m, AwayScoreDecimal = 80.0m, LowScoreWins = true, HomeSchool = "Home", AwaySchool = "Away", DateType = GameDateType.Past };

			Assert.Equal("72.5", service.GetHomeScoreText(golf));
			Assert.EndsWith("\nHome defeats Away\n72.5 to 80.", new GameShareService().GetShareDescription(golf));
			Assert.Equal("-", service.GetAwayScoreText(new GameDto()));
			Assert.True(service.ShouldBoldHomeTeam(golf));
			Assert.False(service.ShouldBoldAwayTeam(golf));
			// Turning LowScoreWins off makes the higher away score 80 the winner.
			golf.LowScoreWins = false;
			Assert.True(service.ShouldBoldAwayTeam(golf));
		}

		[Fact]
		public void NotificationTextNamesTheWinner()
		{
			// The last argument is low-score-wins: away 70 beats home 75.5, and the message names
			// the winner first with its own score first; equal scores give "ties with".
			Assert.Equal("[Golf] Away defeats Home, 70 to 75.5.", NotificationMessageBuilder.BuildScoreMessage("Golf", "Home", "Away", 75.5m, 70m, true));
			Assert.Equal("[Soccer] Home ties with Away, 1 to 1.", NotificationMessageBuilder.BuildScoreMessage("Soccer", "Home", "Away", 1, 1, false));
			Assert.Equal("The Home Soccer vs Away game has been postponed.", NotificationMessageBuilder.BuildStatusMessage(GameStatus.Postponed, "Soccer", "Home", "Away", DateTime.Now, DateTime.Now, "Field"));
		}

		[Fact]
		public void MonthListIndexIsTheMonthNumber()
		{
			// Index 0 is "All", so each month's number is its index: March sits at 3, and the list
			// holds 13 entries.
			var months = MonthViewModel.GetViewModels(true);

			Assert.Equal(13, months.Count);
			Assert.Equal("All", months[0].Name);
			Assert.Equal("March", months[3].Name);
		}
	}
}
