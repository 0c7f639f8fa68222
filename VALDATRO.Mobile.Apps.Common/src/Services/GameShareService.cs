/*
 * Turns a game into share text: a fixed title pair for the share menu, and a description that
 * depends on whether the game is past. Past games report the result with the date only. Upcoming
 * games name both schools with date and time. Both kinds of text come from the shared date
 * helpers.
 */
using System;
using VALDATRO.Mobile.Common.Features.Games;
using VALDATRO.Mobile.Common.Helpers;

namespace VALDATRO.Mobile.Apps.Common.Services
{
	public class GameShareService : BaseSocialShareService
	{
		public string MenuTitle {
			get {
				return "Share this Game";
			}
		}

		public string ShareTitle {
			get {
				return "Game Results";
			}
		}

		public string GetShareDescription(GameDto game)
		{
			// Any date type other than Past gets the upcoming wording, not just future games.
			if (game.DateType != GameDateType.Past) {
				return GetUpcomingGameMessage (game);
			} else {
				return GetPastGameMessage (game);
			}  
		}

		string GetPastGameMessage (GameDto game)
		{
			var date = GetDateString (game);

			// If either score is missing, the message leaves out both the date and the scores.
			if (game.HomeScoreDecimal == null || game.AwayScoreDecimal == null) {
				return string.Format ("{0} vs {1} has ended. Keep an eye out for the score.", game.HomeSchool, game.AwaySchool);  
			}

			if (game.HomeScoreDecimal == game.AwayScoreDecimal) {
				// Both score placeholders reuse argument 3 because the scores are equal. The
				// format 0.### prints up to three decimals, so 2.5 shows as 2.5 and 3 shows as 3.
				return string.Format ("{0}\n{1} ties with {2}\n{3:0.###} to {3:0.###}.", date, game.HomeSchool, game.AwaySchool, game.HomeScoreDecimal);
			}

			// The higher score wins, or the lower one when LowScoreWins is set.
			// For example, home 3 and away 7 gives "away defeats home, 7 to 3", or with LowScoreWins "home defeats away, 3 to 7".
			var homeWins = (game.HomeScoreDecimal > game.AwayScoreDecimal) != game.LowScoreWins;
			var winner = homeWins ? game.HomeSchool : game.AwaySchool;
			var loser = homeWins ? game.AwaySchool : game.HomeSchool;
			var winnerScore = homeWins ? game.HomeScoreDecimal.Value : game.AwayScoreDecimal.Value;
			var loserScore = homeWins ? game.AwayScoreDecimal.Value : game.HomeScoreDecimal.Value;

			return string.Format ("{0}\n{1} defeats {2}\n{3:0.###} to {4:0.###}.", date, winner, loser, winnerScore, loserScore);
		}

		string GetUpcomingGameMessage (GameDto game)
		{
			var date = GetDateTimeString (game);
			return string.Format ("{0} plays {1} on {2}", game.HomeSchool, game.AwaySchool, date);
		}

		string GetDateString(GameDto game)
		{
			return StringFormatHelper.FormatDateString (game.DateTime);
		}
		string GetDateTimeString(GameDto game)
		{
			return StringFormatHelper.FormatDateTimeString (game.DateTime);
		}
	}
}
