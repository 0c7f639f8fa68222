/*
 * Formats scoreboard and game-detail text from a standing and a game, with a placeholder for each
 * missing value. A null standing shows a dash. For games, a null score shows a dash, and
 * DateTime.MinValue marks an unset date, time or bus time.
 */
using VALDATRO.Mobile.Common.Features.Standings;
using VALDATRO.Mobile.Common;
using VALDATRO.Mobile.Common.Helpers;
using VALDATRO.Mobile.Apps.Common.Extensions;
using VALDATRO.Mobile.Common.Features.Games;


namespace VALDATRO.Mobile.Apps.Common.Services
{
	public class TeamScoreboardService
	{
		public string GetLeagueWinsText (StandingDto standing)
		{
			if (standing == null) {
				return "-";
			}

			return standing.LeagueWins.ToString ();
		}

		public string GetLeagueLossesText(StandingDto standing)
		{
			if (standing == null) {
				return "-";
			}

			return standing.LeagueLosses.ToString ();
		}

		public string GetLeagueTiesText(StandingDto standing)
		{
			if (standing == null) {
				return "-";
			}

			return standing.LeagueTies.ToString ();
		}

		public string GetHomeTeamText(GameDto game)
		{
			return game.HomeSchool.GetFirstWord ();
		}

		public string GetAwayTeamText(GameDto game)
		{
			return game.AwaySchool.GetFirstWord ();
		}

		public string GetHomeScoreText(GameDto game)
		{
			// The format 0.### gives up to three decimals, so 3.14159 shows as 3.142 and 21 shows
			// as 21.
			return game.HomeScoreDecimal == null ? "-" : game.HomeScoreDecimal.Value.ToString ("0.###");
		}

		public string GetAwayScoreText(GameDto game)
		{
			return game.AwayScoreDecimal == null ? "-" : game.AwayScoreDecimal.Value.ToString ("0.###");
		}

		public string EmptyScoreText {
			get {
				return "-";
			}
		}

		public string GetLocationText(GameDto game)
		{
			if (game.Facility == null || string.IsNullOrEmpty (game.Facility.Name)) {
				return "Unknown destination";
			}
				
			return game.Facility.Name;
		}

		public string GetDepartureText(GameDto game)
		{
			// The home bus time is used when it is set, otherwise the away one. If both are unset,
			// the text says so.
			var leave = game.HomeBusDateTime != System.DateTime.MinValue ? game.HomeBusDateTime : game.AwayBusDateTime;

			if (leave == System.DateTime.MinValue) {
				return "Unknown departure time";
			}

			// The format hh:mm tt gives a 12-hour time such as 07:05 PM, which is then passed
			// through StripLeadingZeros.
			return string.Format("The bus will leave at {0}.", StringFormatHelper.StripLeadingZeros (leave.ToString("hh:mm tt")));
		}

		public string GetDateText(GameDto game)
		{
			if (game.DateTime == System.DateTime.MinValue) {
				return "Unknown date";
			}

			return StringFormatHelper.FormatDateString (game.DateTime);
		}

		public string GetTimeText(GameDto game)
		{
			if (game.DateTime == System.DateTime.MinValue) {
				return "Unknown time";
			}

			return StringFormatHelper.StripLeadingZeros (game.DateTime.ToString ("hh:mm tt"));
		}

		public bool HasValidAddress(GameDto game)
		{
			// Name, Address1, City and State must all be present; no other address fields are
			// checked.
			return game.Facility != null && !string.IsNullOrEmpty (game.Facility.Name) && !string.IsNullOrEmpty (game.Facility.Address1) && !string.IsNullOrEmpty (game.Facility.City) && !string.IsNullOrEmpty (game.Facility.State);
		}
	}
}
