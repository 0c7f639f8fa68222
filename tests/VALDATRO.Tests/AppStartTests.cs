/*
 * Drives the app through Phone against a fresh LeagueApiServer and reads the printed screens:
 * index 0 is what the device shows at start, and each later index is what it shows after the
 * matching typed line, because Phone splits the output on the prompt.
 */
using Xunit;

namespace VALDATRO.Tests
{
	/// <summary>
	/// The start: the drawer and the Favorites list of schools, searched, favourited and opened.
	/// </summary>
	public class AppStartTests
	{
		[Fact]
		public void StartShowsFavoritesWithSearchAndTheDrawer()
		{
			using (var server = new LeagueApiServer())
			using (var phone = new Phone(server))
			{
				// Typing into search_view filters Favorites, so screens[1] keeps the matching
				// school and drops the rest; "menu home" then opens the drawer shown in
				// screens[2].
				var screens = phone.Run("type search_view ced", "menu home");

				Assert.Contains("\"Ashford HS\" <star_off>", screens[0]);
				Assert.Contains("\"Dunmore HS\"", screens[0]);
				Assert.Contains("\"Cedar Rdg HS\"", screens[1]);
				Assert.DoesNotContain("Ashford", screens[1]);
				Assert.Contains("0: \"Favorites\"", screens[2]);
				Assert.Contains("1: \"Athletic Director\"", screens[2]);
			}
		}

		[Fact]
		public void FavouriteSchoolIsKeptAfterBackAndRestartAndOpens()
		{
			using (var server = new LeagueApiServer())
			using (var phone = new Phone(server))
			{
				// Both Run calls share the phone's data folder, so the second call is a restart
				// that sees what the first one stored.
				var screens = phone.Run("tap SchoolCell_Vw_Fav 3", "item school_list_view 3", "back");
				var restarted = phone.Run();

				Assert.Contains("3: \"Brookline Acad\" <star_on>", screens[1]);
				Assert.Contains("[toolbar_title] TextView \"Brookline Academy\"", screens[2]);
				// After back, the favourited school is listed under a FAVORITES header ahead of
				// the other schools, and the restart shows the same.
				Assert.Contains("1: \"FAVORITES\"\n        2: \"Brookline Acad\" <star_on>", screens[3]);
				Assert.Contains("1: \"FAVORITES\"\n        2: \"Brookline Acad\" <star_on>", restarted[0]);
			}
		}
	}
}
