/*
 * Turns a game record into the strings and flags that a game list cell shows: scores, shortened
 * team names, date and time text, whether sharing is offered and which team to bold. Each method
 * reads only the game passed in and keeps no state, so the calls can come in any order.
 */
using VALDATRO.Mobile.Common.Features.Standings;
using VALDATRO.Mobile.Common;
using VALDATRO.Mobile.Common.Helpers;
using VALDATRO.Mobile.Common.Features.Games;


namespace VALDATRO.Mobile.Apps.Common.Services
{
	public class GameCellService
	{
		public string PostponedAddendum {
			get {
				return " (Postponed)";
			}
		}

		public string GetHomeScoreText(GameDto game)
		{
			// A missing score shows "-". Otherwise "0.###" keeps at most three decimals and drops
			// trailing zeros, so 7.250 shows "7.25" and 10 shows "10".
			return game.HomeScoreDecimal == null ? "-" : game.HomeScoreDecimal.Value.ToString ("0.###");
		}

		public string GetAwayScoreText(GameDto game)
		{
			return game.AwayScoreDecimal == null ? "-" : game.AwayScoreDecimal.Value.ToString ("0.###");
		}

		public string GetHomeTeamText(GameDto game)
		{
			// The home team is prefixed with "@" to mark the game location.
			return "@" + MessageFormatter.Shorten (game.HomeSchool);
		}

		public string GetAwayTeamText(GameDto game)
		{
			return MessageFormatter.Shorten (game.AwaySchool);
		}

		public string GetDateTimeText(GameDto game)
		{
			return StringFormatHelper.FormatDateTimeString (game.DateTime);
		}

		public string GetDateText(GameDto game)
		{
			return StringFormatHelper.FormatDateString (game.DateTime);
		}

		public string GetTimeText(GameDto game)
		{
			return StringFormatHelper.FormatTimeString (game.DateTime);
		}

		public bool ShouldEnableShare(GameDto game)
		{
			// Sharing is offered only for past games that have both scores.
			return game.DateType == GameDateType.Past && game.HomeScoreDecimal != null && game.AwayScoreDecimal != null;
		}

		public bool ShouldBoldHomeTeam(GameDto game)
		{
			// Neither team is bolded until both scores exist.
			if (game.HomeScoreDecimal == null || game.AwayScoreDecimal == null) {
				return false;
			} else {
				// A tie bolds both teams. LowScoreWins reverses the comparison so the lower score
				// counts as the better one.
				return game.LowScoreWins ? game.HomeScoreDecimal.Value <= game.AwayScoreDecimal.Value : game.HomeScoreDecimal.Value >= game.AwayScoreDecimal.Value;
			}   
		}

		public bool ShouldBoldAwayTeam(GameDto game)
		{
			if (game.HomeScoreDecimal == null || game.AwayScoreDecimal == null) {
				return false;
			} else {
				// This mirrors the home check. With home 3 and away 5 the away team is bolded, and
				// when LowScoreWins is set the home team is bolded instead.
				return game.LowScoreWins ? game.AwayScoreDecimal.Value <= game.HomeScoreDecimal.Value : game.AwayScoreDecimal.Value >= game.HomeScoreDecimal.Value;
			}  
		}
	}
}
