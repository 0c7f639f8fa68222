/*
 * Orders a league's standings for display: one entry per team, with ranked teams first and teams
 * with Ranking 0 after them.
 */
using System.Collections.Generic;
using System.Linq;
using VALDATRO.Mobile.Common.Features.Standings;
using VALDATRO.Mobile.Common;


namespace VALDATRO.Mobile.Apps.Common.Services
{
	public class StandingsService
	{
		public List<StandingDto> GetConfiguredStandings(List<StandingDto> standings, int currentTeamId)
		{
			// Because teams can have multiple seasons, get distinct standings
			standings = standings.GroupBy(x => x.ApiTeamId).Select (x => x.FirstOrDefault()).ToList();

			foreach (var standing in standings) {
				standing.CurrentTeamId = currentTeamId;
			}

			// Both groups sort by league win percentage, then by overall win percentage, then by
			// school name. The Ranking value itself only decides which group a team falls in.
			var unranked = standings.Where (x => x.Ranking == 0).OrderByDescending (x => x.LeagueWinPctDbl)
				.ThenByDescending (x => x.OverallWinPctDbl)
				.ThenBy (x => x.SchoolName)
				.ToList ();

			standings = standings.Except (unranked).OrderByDescending (x => x.LeagueWinPctDbl)
				.ThenByDescending (x => x.OverallWinPctDbl)
				.ThenBy (x => x.SchoolName)
				.ToList ();

			standings.AddRange (unranked);

			return standings;
		}
	}
}
