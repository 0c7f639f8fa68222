/*
 * Splits and reorders a list of school sports in place so that favorited teams come first. Each
 * sport is passed through Clone twice. One result keeps only the favorited teams and is flagged
 * ContainsFavorites. The other keeps the remaining teams. A sport with teams A (favorited) and B
 * therefore appears twice, once with [A] and once with [B].
 */
using System.Collections.Generic;
using System.Linq;
using VALDATRO.Mobile.Common.Features.Schools;

namespace VALDATRO.Mobile.Apps.Common.Services
{
    public class SportsService
    {
        public void ConfigureSchoolSports(List<SchoolSportDto> sports)
        {
            var sportsWithFavoritesFirst = sports
                                         .Select(x => x.Clone())
                                         .ToList();
            var sportsWithoutFavorites = sportsWithFavoritesFirst
                                         .Where(x => x.Teams.Any(y => !y.IsFavorited))
                                         .ToList();
            foreach (var item in sportsWithoutFavorites) {
                item.ContainsFavorites = false;
                item.Teams = item.Teams
                                 .Where(x => !x.IsFavorited)
                                 .ToList();
            }

            var sportsWithFavorites = sports
                                      .Select(x => x.Clone())
                                      .ToList();
            sportsWithFavorites = sportsWithFavorites
                                         .Where(x => x.Teams.Any(y => y.IsFavorited))
                                         .ToList();
            foreach (var item in sportsWithFavorites) {
                item.ContainsFavorites = true;
                item.Teams = item.Teams
                                 .Where(x => x.IsFavorited)
                                 .ToList();
            }

            // The passed list is cleared and refilled, so callers see the new order through their
            // own reference.
            sports.Clear();
            sports.AddRange(sportsWithFavorites.OrderBy(x => x.Name));
            sports.AddRange(sportsWithoutFavorites.OrderBy(x => x.Name));
            // Every sport here has at least one team, because both filters required a matching
            // team, so Last() always finds an element.
            foreach (var sportList in sports) {
                sportList.Teams.Last().IsLastRow = true;
            }
        }
    }
}
