using System.Linq;
using Xunit;

namespace VALDATRO.Tests
{
	/// <summary>
	/// The team screen opened from a school's sports (schedule with its scoreboard header, roster,
	/// standings, news and documents) and the game details screen.
	/// </summary>
	public class TeamTests
	{
		// Opens the team of sport group SPORT at school row SCHOOL; the result's [0] is the team screen.
		static string[] Team(Phone phone, int school, int sport, params string[] lines)
		{
			var open = new[] { "item school_list_view " + school, "item schoolSportsListVw " + sport, "child schoolSportsListVw " + sport + " 0" };
			// Run returns the starting screen and then one screen per command, so Skip(3) leaves
			// [0] as the screen after the child tap and [i] as the screen after the i-th of LINES.
			return phone.Run(open.Concat(lines).ToArray()).Skip(3).ToArray();
		}

		[Fact]
		public void ScheduleShowsScoreboardAndFavouritesOneGameAndAllUpcomingGames()
		{
			using (var server = new LeagueApiServer())
			using (var phone = new Phone(server))
			{
				var screens = Team(phone, 2, 2, "tap LinearFavContainer 2", "tap Cal_Vw_FavAll 1", "tap LinearFavContainer 3");
				// Reopening the team on the same phone checks that the favourites set above are
				// still shown on a fresh team screen.
				var restarted = Team(phone, 2, 2);

				Assert.Contains("[toolbar_title] TextView \"Varsity Boys Soccer\"", screens[0]);
				Assert.Contains("[team_scoreboard_pager] ViewPager page 1/3", screens[0]);
				Assert.Contains("[txtHomeTeam] TextView \"Dunmore\"\n        [txtHomeScore] TextView \"1\"\n        [txtFinalScore] TextView \"FINAL\"", screens[0]);
				Assert.Contains("[txtWins] TextView \"1\"", screens[0]);
				Assert.Matches("1: \"UPCOMING GAMES\" \"Favorite All\" <star_off>.*\n.*2: \"@Ashford HS\" \"Cedar Rdg HS\" .* <star_off>\n.*3: \"@Cedar Rdg HS\" \"Ashford HS\" .* <star_off>\n.*4: \"PAST GAMES\"\n.*5: \"@Dunmore HS\" \"Ashford HS\" .* \"1\" \"4\"\n.*6: \"@Ashford HS\" \"Brookline Acad\" .* \"2\" \"1\"", screens[0]);
				Assert.Matches("All\" <star_off>.*\n.*2: .* <star_on>\n.*3: .* <star_off>", screens[1]);
				Assert.Matches("All\" <star_on>.*\n.*2: .* <star_on>\n.*3: .* <star_on>", screens[2]);
				Assert.Matches("All\" <star_off>.*\n.*2: .* <star_on>\n.*3: .* <star_off>", screens[3]);
				Assert.Matches("All\" <star_off>.*\n.*2: .* <star_on>\n.*3: .* <star_off>", restarted[0]);
				// Row 2 is the game with ApiId 5. After favouriting it, favouriting all, then
				// unfavouriting row 3, the server keeps only that one favourite.
				Assert.Equal(new[] { 5 }, server.League.FindUser(1).Games);
			}
		}

		[Fact]
		public void ScheduleAddsTheChosenGamesToTheDeviceCalendar()
		{
			using (var server = new LeagueApiServer())
			using (var phone = new Phone(server))
			{
				server.League.Games.Single(x => x.ApiId == 5).IsPostponed = true;
				// Pressing Cal_Btn_Add with nothing checked leaves the selection mode without a
				// dialog. Checking rows 2 and 3 then adds only row 3, because row 2 is the game
				// marked postponed above.
				var screens = Team(phone, 2, 2, "tap Cal_Add 1", "tap Cal_Btn_Add 1", "tap Cal_Add 1", "tap RelativeCheckboxContainer 2", "tap RelativeCheckboxContainer 3",
					"tap Cal_Btn_Add 1", "item itemListV 0");

				Assert.Matches("\"X\" \"Add Selected\" \"Select All\".*\n.*2: <checkbox_blue_off>", screens[1]);
				Assert.Contains("\"+\" \"Add to Calendar\"", screens[2]);
				Assert.DoesNotContain("dialog", screens[2]);
				Assert.Contains("3: <checkbox_blue_on>", screens[5]);
				Assert.Contains("dialog \"Choose a Calendar\"\n  [itemListV] ListView\n    0: \"Personal\"", screens[6]);
				// The postponed game is left out, as the success text says.
				Assert.Contains("content: events +1 calendar_id=\"1\" title=\"Cedar Ridge High School vs Ashford High School\"", screens[7]);
				Assert.DoesNotContain("events +2", screens[7]);
				Assert.Contains("toast: Complete / You have selected one or more postponed events.", screens[7]);
				Assert.DoesNotContain("dialog", screens[7]);
			}
		}

		[Fact]
		public void ScheduleOpensAGameWhoseFavouriteShowsOnReturn()
		{
			using (var server = new LeagueApiServer())
			using (var phone = new Phone(server))
			{
				var screens = Team(phone, 2, 2, "item listVwTeamSchedule 2", "tap vwCenterPanel", "back", "select team_scoreboard_pager 1");

				Assert.Contains("== Game Details ==", screens[1]);
				Assert.Contains("[txtAwayTeam] TextView \"Cedar\"", screens[1]);
				Assert.Contains("[imgFavIcon] ImageView <star_on>", screens[2]);
				Assert.Matches("2: \"@Ashford HS\" \"Cedar Rdg HS\" .* <star_on>", screens[3]);
				// The game's scoreboard card, the page beside the shown one, shows the star too.
				Assert.Contains("[imgFavIcon] ImageView <star_on>", screens[4]);
			}
		}

		[Fact]
		public void GameDetailsShowTheCardWithTheLeagueRecordOpenTheVenueAndShare()
		{
			using (var server = new LeagueApiServer())
			using (var phone = new Phone(server))
			{
				// Screens run in this order: details of row 2, the map prompt, the map intent, the
				// share dialog, Twitter, back, details of past game row 5, its share dialog,
				// Facebook.
				var screens = Team(phone, 2, 2, "item listVwTeamSchedule 2", "tap vwBottomPanel", "dialog positive", "tap btn_share", "dialog 1", "back",
					"item listVwTeamSchedule 5", "tap btn_share", "dialog 0");
				// This run is not passed through Team, so nothing is skipped and calendar[3] is
				// the screen after the third command.
				var calendar = phone.Run("item school_list_view 2", "tap tab_calendar", "item SchoolCalendar_Vw_List 2");

				Assert.Contains("[txtWins] TextView \"1\"\n    [txtL] TextView \"L\"\n    [txtLosses] TextView \"0\"\n    [txtT] TextView \"T\"\n    [txtTies] TextView \"0\"", screens[1]);
				Assert.Contains("[txtHomeScore] TextView \"-\"", screens[1]);
				Assert.Contains("[txtTime] TextView \"4:00 PM\"", screens[1]);
				Assert.Contains("[txtLocation] TextView \"Ashford Athletic Complex\"\n      [txtDeparture] TextView \"The bus will leave at 2:45 PM.\"", screens[1]);
				Assert.DoesNotContain("txtFinalScore", screens[1]);
				Assert.Contains("dialog \"Confirm\": \"Do you want to open the map for Ashford Athletic Complex?\"", screens[2]);
				Assert.Contains("opened: android.intent.action.VIEW geo:0,0?q=100+Harbor+Road", screens[3]);
				Assert.Contains("dialog \"Share this Game\"\n  0: \"Facebook\"\n  1: \"Twitter\"", screens[4]);
				// The tweet text goes on past this prefix, and the test checks only the prefix.
				Assert.Contains("opened: android.intent.action.VIEW https://twitter.com/intent/tweet?text=Ashford%20High%20School%20plays%20Cedar%20Ridge%20High%20School%20on%20", screens[5]);
				Assert.Contains("[txtHomeScore] TextView \"1\"\n    [txtFinalScore] TextView \"FINAL\"", screens[7]);
				// A past game shows FINAL and has no favourite panel.
				Assert.DoesNotContain("vwCenterPanel", screens[7]);
				Assert.Contains("opened: android.intent.action.SEND type=text/plain package=com.facebook.katana android.intent.extra.TEXT=\"https://ogp-web.example/Ogp?title=Game%20Results&description=", screens[9]);
				Assert.Contains("Ashford%20High%20School%20defeats%20Dunmore%20High%20School", screens[9]);
				Assert.Contains("== Game Details ==", calendar[3]);
				// Opened from the school calendar, the same card shows "-" for the record, not the
				// league record.
				Assert.Contains("[txtWins] TextView \"-\"", calendar[3]);
			}
		}

		[Fact]
		public void RosterListsCoachesThenPlayersByNumberAndExpandsAPlayersStats()
		{
			using (var server = new LeagueApiServer())
			using (var phone = new Phone(server))
			{
				// Tapping row 3 twice expands the player's stats and then collapses them again.
				var screens = Team(phone, 2, 2, "tap tab_roster", "item teamRosterListVw 3", "item teamRosterListVw 3");

				// Coaches come first and have no number, then players ordered by number.
				Assert.Contains("0: <ImageCoachWhistle> \"Reyes, Tom\"\n      1: \"1\" \"Grant, Leo\" <ImageChevron>\n      2: \"4\" \"Ortega, Sam\" <ImageChevron>\n      3: \"9\" \"Novak, Eli\" <ImageChevron>", screens[1]);
				Assert.Contains("3.0: \"Number:\" \"9\"\n      3.1: \"Position:\" \"Forward\"", screens[2]);
				Assert.DoesNotContain("3.0:", screens[3]);
			}
		}

		[Fact]
		public void StandingsListTheLeagueInTheServicesOrder()
		{
			using (var server = new LeagueApiServer())
			using (var phone = new Phone(server))
			{
				var screens = Team(phone, 2, 2, "tap tab_standings");

				// A percentage of 100 prints without a decimal, while the others keep one.
				Assert.Contains("0: \"1. Ashford HS\" \"1\" \"0\" \"0\" \"100\" \"2\" \"1\"\n      1: \"2. Cedar Rdg HS\" \"1\" \"0\" \"1\" \"75.0\" \"5\" \"3\"\n      2: \"3. Dunmore HS\"", screens[1]);
				Assert.Contains("3: \"4. Brookline Acad\" \"0\" \"2\" \"0\" \"0.0\"", screens[1]);
			}
		}

		[Fact]
		public void NewsAndDocumentsShowTheirEmptyMessageOrOpenAndShareTheirItems()
		{
			using (var server = new LeagueApiServer())
			using (var phone = new Phone(server))
			{
				// Sport row 0 has no news and no forms but has one document, so both empty
				// messages and a filled list are covered.
				var screens = Team(phone, 2, 0, "tap tab_news", "tap tab_documents", "item listVwDocuments 0", "tap ButtonShare 0", "dialog 1", "tap tab_forms");

				Assert.Contains("[txtDocumentsMessage] TextView \"No news available\"", screens[1]);
				Assert.Contains("[listVwDocuments] ListView\n      0: \"Field rules\" \"Share\"", screens[2]);
				// The empty message is removed once the list has items.
				Assert.DoesNotContain("txtDocumentsMessage", screens[2]);
				Assert.Contains("opened: android.intent.action.VIEW https://ashford-hs.example/baseball/rules.pdf", screens[3]);
				Assert.Contains("dialog \"Share this Document\"", screens[4]);
				Assert.Contains("opened: android.intent.action.VIEW https://twitter.com/intent/tweet?text=Check%20out%20this%20Document%2C%20Field%20rules&url=https%3A%2F%2Fashford-hs.example%2Fbaseball%2Frules.pdf", screens[5]);
				Assert.Contains("[txtDocumentsMessage] TextView \"No forms available\"", screens[6]);
			}
		}
	}
}
