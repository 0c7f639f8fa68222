/*
 * Prepares a roster for display. It marks each item's last field row, sets the school color, and
 * orders coaches first, then numbered players, then everyone else.
 */
using System.Collections.Generic;
using System.Linq;
using VALDATRO.Mobile.Common;
using VALDATRO.Mobile.Common.Features.Schools;
using VALDATRO.Mobile.Common.Features.Teams;

namespace VALDATRO.Mobile.Apps.Common.Services
{
	public class TeamRosterService
	{
		public List<RosterItemDto> ConfigureRoster(List<RosterItemDto> roster, SchoolDto school)
		{
			foreach (var rosterItem in roster) {
				// Last() throws on an empty field list, hence the check.
				if (rosterItem.PlayerFields.Any ()) {
					rosterItem.PlayerFields.Last ().IsLastRow = true;
				}
				rosterItem.ColorDisplay = school.Color1;
			}

			var coaches = roster.Where(x => x.RosterItemType == RosterItemType.Coach).ToList();
			// Coaches keep their input order. Players with a number sort by NumberInt, and those
			// without a number sort by last name.
			var playersWithNumbers = roster.Except (coaches).Where (x => !string.IsNullOrEmpty(x.NumberDisplay)).OrderBy(x => x.NumberInt).ToList();
			var playersWithoutNumbers = roster.Except (coaches).Except (playersWithNumbers).OrderBy (x => x.LastName).ToList();

			var result = new List<RosterItemDto>();
			result.AddRange (coaches);
			result.AddRange (playersWithNumbers);
			result.AddRange (playersWithoutNumbers);

			return result; 
		}
	}
}
