/*
 * Drives the app through a Phone against a LeagueApiServer to check the athletic director's login,
 * schedule, score, infraction, recap and event edits by the text of each screen. Each test makes
 * its own server and phone inside using blocks. Phone.Run takes lines such as tap, type, item,
 * select and pick. The tests read its result so that element 0 is the screen before any line and
 * element n is the screen after the n-th line. Some tests change server.League directly between
 * runs.
 */
using System;
using System.Linq;
using VALDATRO.Mobile.Common.Features.Facilities;
using Xunit;

namespace VALDATRO.Tests
{
	/// <summary>
	/// The athletic director's jobs, run on the device against the league's director account.
	/// </summary>
	public class AdTests
	{
		/// <summary>
		/// Five lines that open the drawer's login item, type the director's credentials and tap
		/// login; RunOnSoccerSchedule uses its Length to know how many screens to drop.
		/// </summary>
		static readonly string[] login = { "menu home", "item drawer_list 1", "type edit_txt_username jmorales", "type edit_txt_password falcons2024", "tap btn_login" };

		/// <summary>
		/// Logs in, opens the AD schedule and picks Ashford's boys soccer team, then types the lines.
		/// </summary>
		static string[] RunOnSoccerSchedule(Phone phone, params string[] lines)
		{
			// Five more lines follow the login: home, drawer item 2 (the AD schedule), the teams
			// button, team row 3 and done, which leave that team's schedule showing.
			var screens = phone.Run(login.Concat(new[] { "menu home", "item drawer_list 2", "tap btn_teams", "item listVwTeams 3", "menu menu_done" }).Concat(lines).ToArray());
			// Skipping login.Length + 5 = 10 screens makes the screen after the tenth line element
			// 0, so element k is the screen after the caller's k-th line.
			return screens.Skip(login.Length + 5).ToArray();
		}

		[Fact]
		public void LoginRefusesEmptyFieldsAndWrongPasswordThenKeepsCredentialsUntilLogout()
		{
			using (var server = new LeagueApiServer())
			using (var phone = new Phone(server))
			{
				// Login is tapped three times before the right password: with both fields empty,
				// with only the username, and with a wrong password, and each gives its own toast.
				var screens = phone.Run("menu home", "item drawer_list 1", "tap btn_login", "type edit_txt_username jmorales", "tap btn_login",
					"type edit_txt_password wrong", "tap btn_login", "type edit_txt_password falcons2024", "tap btn_login", "menu home");
				// In this second run, drawer item 2 opens the AD schedule with no login typed;
				// after logout the drawer no longer lists it, as restarted[6] checks.
				var restarted = phone.Run("menu home", "item drawer_list 2", "menu home", "item drawer_list 1", "tap btn_logout", "menu home");

				Assert.Contains("toast: Please enter a username", screens[3]);
				Assert.Contains("toast: Please enter a password", screens[5]);
				Assert.Contains("toast: Failed to Authenticate", screens[7]);
				Assert.Contains("[btn_logout] Button", screens[9]);
				Assert.Contains("2: \"AD Game Schedule\"", screens[10]);
				Assert.Contains("[school_spinner] Spinner \"Ashford HS\"", restarted[2]);
				Assert.Contains("[btn_login] Button", restarted[5]);
				Assert.DoesNotContain("AD Game Schedule", restarted[6]);
			}
		}

		[Fact]
		public void ScheduleShowsTheTeamsUpcomingAndPastGames()
		{
			using (var server = new LeagueApiServer())
			using (var phone = new Phone(server))
			{
				// Where dates are written with dots, the schedule's dates still are M/d/yy.
				phone.Locale = "de_DE.UTF-8";
				var screens = RunOnSoccerSchedule(phone, "tap tab_past");
				phone.Run();
				// Offline, the schools don't load and no tab is picked; leaving the screen is still fine.
				var offline = phone.RunOffline("menu home", "item drawer_list 2", "menu home", "item drawer_list 0");

				Assert.Contains("[btn_teams] Button \"Varsity Boys Soccer Fall\"", screens[0]);
				Assert.Matches("1: \"\\d+/\\d+/\\d\\d - 4:00 PM\" \"@Ashford HS\"", screens[0]);
				// The trailing newline pins Edit Event as the row's last word, so it is enabled
				// for this upcoming game while score and recap edits are disabled; the past game
				// in screens[1] has it the other way round.
				Assert.Contains("\"@Ashford HS\" \"-\" \"Cedar Rdg HS\" \"-\" \"Edit Score\" disabled \"Edit Recap\" disabled \"Edit Event\"\n", screens[0]);
				Assert.Contains("\"@Cedar Rdg HS\"", screens[0]);
				Assert.Contains("\"@Ashford HS\" \"2\" \"Brookline Acad\" \"1\" \"Edit Score\" \"Edit Recap\" \"Edit Event\" disabled", screens[1]);
				Assert.Contains("\"@Dunmore HS\" \"1\" \"Ashford HS\" \"4\"", screens[1]);
				Assert.DoesNotContain("Cedar Rdg HS", screens[1]);
				// offline[4] is the screen after the fourth line, drawer item 0, which shows the
				// Favorites title.
				Assert.DoesNotContain("crash", offline[4]);
				Assert.Contains("[toolbar_title] TextView \"Favorites\"", offline[4]);
			}
		}

		[Fact]
		public void EditScoreSendsScoresAndInfractionsAddedEditedAndDeleted()
		{
			using (var server = new LeagueApiServer())
			using (var phone = new Phone(server))
			{
				// Two home infractions are added, the first with player row 1 picked and the
				// second with the default player; row 1 is then set to type 3 and row 2 is deleted
				// before the home score becomes 3 and is submitted.
				var screens = RunOnSoccerSchedule(phone, "tap tab_past", "tap btnEditScore 1", "tap btnHomeInfractions",
					"tap buttonViewInfraction", "select spinnerPlayer 1", "tap btnSave", "tap buttonViewInfraction", "tap btnSave",
					"item listviewEditInfractions 1", "select spinnerType 3", "tap btnSave", "item listviewEditInfractions 2", "tap btnDelete", "tap buttonSave",
					"type editTxtHomeScore 3", "tap btnSave", "dialog positive", "tap btnEditScore 1", "tap btnHomeInfractions",
					"item listviewEditInfractions 1", "tap btnSave", "tap buttonSave", "tap btnSave", "dialog positive", "tap btnEditScore 1", "tap btnHomeInfractions");

				// screens[8] follows the second infraction's save, screens[13] the delete,
				// screens[16] the score's save asking for confirmation, and screens[17] the
				// schedule after confirming.
				Assert.Contains("2: \"Novak, Eli\" \"Infraction\" \"Unsporting behaviour \" \"Flag\" \"Y\"", screens[8]);
				Assert.Contains("1: \"Ortega, Sam\" \"Infraction\" \"Violent conduct \" \"Flag\" \"R\"", screens[13]);
				Assert.DoesNotContain("Novak", screens[13]);
				Assert.Contains("\"Are you sure you want to submit this score?\"", screens[16]);
				Assert.Contains("\"@Ashford HS\" \"3\" \"Brookline Acad\" \"1\"", screens[17]);
				// Reopened, the score reads back as 3.0 and the infractions list holds only the
				// row kept before the first submit.
				Assert.Contains("[editTxtHomeScore] EditText \"3.0\"", screens[18]);
				Assert.Contains("1: \"Ortega, Sam\" \"Infraction\" \"Violent conduct \"", screens[19]);
				Assert.DoesNotContain("Novak", screens[19]);
				// Saved again unchanged, the infraction stays.
				Assert.Contains("1: \"Ortega, Sam\" \"Infraction\" \"Violent conduct \"", screens[26]);
			}
		}

		[Fact]
		public void EditRecapPostsTheRecap()
		{
			using (var server = new LeagueApiServer())
			using (var phone = new Phone(server))
			{
				var screens = RunOnSoccerSchedule(phone, "tap tab_past", "tap btnEditRecap 2", "type editTxtRecap Ashford won away.", "tap btnSave", "dialog positive", "tap btnEditRecap 2");

				Assert.Contains("toast: The game recap has been posted.", screens[5]);
				Assert.Contains("[editTxtRecap] EditText \"Ashford won away.\"", screens[6]);
			}
		}

		[Fact]
		public void CredentialsTheServerNoLongerAcceptsEndInLogout()
		{
			using (var server = new LeagueApiServer())
			using (var phone = new Phone(server))
			{
				phone.Run(login);
				// The password is changed on the server after login, so the credentials the phone
				// holds no longer match.
				server.League.AthleticDirectors[0].Password = "changed";
				var screens = phone.Run("menu home", "item drawer_list 2", "menu home");

				// The drawer still lists the AD schedule from the held login; opening it brings
				// the rejection toast and the login screen, and the next home screen drops the
				// item.
				Assert.Contains("2: \"AD Game Schedule\"", screens[1]);
				Assert.Contains("toast: The server rejected your credentials. Please log in again.", screens[2]);
				Assert.Contains("[btn_login] Button", screens[2]);
				Assert.DoesNotContain("AD Game Schedule", screens[3]);
			}
		}

		[Fact]
		public void EditScoreRefusesAnInvalidScoreAndWarnsWhenNoInfractions()
		{
			using (var server = new LeagueApiServer())
			using (var phone = new Phone(server))
			{
				// Where a comma is the decimal point, the dot typed and the score shown are still read as one.
				phone.Locale = "es_ES.UTF-8";
				// 1.2345 is refused with a toast and no dialog, while 1.5 passes; because no
				// infractions were entered, the confirmation dialog warns of that.
				var screens = RunOnSoccerSchedule(phone, "tap tab_past", "tap btnEditScore 1", "type editTxtAwayScore 1.2345", "tap btnSave", "type editTxtAwayScore 1.5", "tap btnSave",
					"dialog positive", "tap btnEditScore 1");

				Assert.Contains("toast: Please enter a valid away score.", screens[4]);
				Assert.DoesNotContain("dialog", screens[4]);
				Assert.Contains("\"You have not input any infractions. Are you sure you want to submit this score?\"", screens[6]);
				// The home score, never touched, reads back as 2.0.
				Assert.Contains("[editTxtHomeScore] EditText \"2.0\"", screens[8]);
				Assert.Contains("[editTxtAwayScore] EditText \"1.5\"", screens[8]);
			}
		}

		[Fact]
		public void EditEventTweetsNoBusTimeForAGameWithoutOneAndNeedsALocation()
		{
			using (var server = new LeagueApiServer())
			using (var phone = new Phone(server))
			{
				// A facility with only ApiId 7 and no name joins the league's list before the run,
				// for the location search to pass over.
				server.League.Facilities.Add(new FacilityDto { ApiId = 7 });
				// Game 1 is saved with the Twitter box checked. Game 2 then has a facility picked,
				// a search for ce and done, which leaves no location and blocks its save.
				var screens = RunOnSoccerSchedule(phone, "tap btnEditEvent 1", "check checkboxTwitter", "tap btnEventSave", "dialog positive",
					"tap btnEditEvent 2", "tap btnEventLocation", "item listVwFacilities 5", "type searchVw ce", "menu menu_done", "tap btnEventSave");

				// The share text in screens[4] is URL-encoded, hence %20 for spaces, and it holds
				// no bus time because game 1 has none.
				Assert.Contains("has%20been%20edited%20to%20", screens[4]);
				Assert.DoesNotContain("bus", screens[4]);
				// A facility with no name is searched past.
				Assert.Contains("1: \"Cedar Ridge Sports Park\"", screens[8]);
				Assert.DoesNotContain("2:", screens[8]);
				Assert.Contains("[btnEventLocation] Button \"Location\"", screens[9]);
				Assert.Contains("toast: Please select a location", screens[10]);
			}
		}

		[Fact]
		public void EditEventMovesPostponesAndReschedulesTheGameWithTwitterShare()
		{
			using (var server = new LeagueApiServer())
			using (var phone = new Phone(server))
			{
				var today = DateTime.Today;
				// January 1 two years ahead lies outside the current academic year, so it is
				// refused; today is then accepted, the time is set to 23:59 and the bus to 21:00.
				var screens = RunOnSoccerSchedule(phone, "tap btnEditEvent 2", "tap btnEventDate", $"pick date {today.Year + 2} 1 1",
					"tap btnEventDate", $"pick date {today.Year} {today.Month} {today.Day}", "tap btnEventTime", "pick time 23 59", "tap btnEventBus", "pick time 21 0",
					"tap btnEventLocation", "type searchVw dun", "item listVwFacilities 1", "menu menu_done", "check checkboxTwitter", "tap btnEventSave", "dialog positive",
					"tap btnEditEvent 1", "tap btnEventPostpone", "dialog positive", "tap btnEditEvent 1", "tap btnEventReschedule", "dialog positive");

				Assert.Contains("[btnEventLocation] Button \"Cedar Ridge Sports Park\"", screens[1]);
				Assert.Contains("[btnEventBus] Button \"2:30pm\"", screens[1]);
				Assert.Contains("toast: Oops / Game dates must be within the current academic year.", screens[3]);
				Assert.Contains($"[btnEventDate] Button \"{today.Month}/{today.Day}/{today:yy}\"", screens[5]);
				Assert.Contains("1: \"Dunmore Memorial Field\" <imgCheck>", screens[12]);
				Assert.Contains("[btnEventLocation] Button \"Dunmore Memorial Field\"", screens[13]);
				Assert.Contains("\"Are you sure you want to edit this event?\"", screens[15]);
				Assert.Contains("opened: android.intent.action.VIEW https://twitter.com/intent/tweet?text=", screens[16]);
				// With the date moved to today, the edited game becomes row 1 of the schedule;
				// reopened in screens[17], the 21:00 bus time shows as 9pm and the new location is
				// kept.
				Assert.Contains($"1: \"{today.Month}/{today.Day}/{today:yy} - 11:59 PM\" \"@Cedar Rdg HS\"", screens[16]);
				Assert.Contains("[btnEventBus] Button \"9pm\"", screens[17]);
				Assert.Contains("[btnEventLocation] Button \"Dunmore Memorial Field\"", screens[17]);
				// Postponing marks the row (Postponed), and the edit screen then offers reschedule
				// in place of postpone; rescheduling clears the mark and, with Twitter left
				// unchecked, opens no tweet.
				Assert.Contains("toast: The game has been postponed.", screens[19]);
				Assert.Contains("11:59 PM (Postponed)\"", screens[19]);
				Assert.Contains("[btnEventReschedule] Button", screens[20]);
				Assert.DoesNotContain("btnEventPostpone", screens[20]);
				Assert.Contains("toast: The game has been rescheduled.", screens[22]);
				Assert.DoesNotContain("Postponed", screens[22]);
				Assert.DoesNotContain("twitter", screens[22]);
			}
		}
	}
}
