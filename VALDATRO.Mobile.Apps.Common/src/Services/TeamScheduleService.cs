/*
 * Prepares a team's games for the schedule screen and the scoreboard, and manages favorites. Games
 * are split by DateType, with upcoming games sorted ascending by date and past games descending.
 * The favorite helpers touch only upcoming games. The dialog check reads a flag from key-value
 * storage resolved through the IoC container at construction.
 */
using VALDATRO.Mobile.Common.Features.Games;
using System;
using System.Collections.Generic;
using System.Linq;
using Torvevik.Core.Mobile.Common.UI;
using VALDATRO.Mobile.Common.Features.Schools;
using VALDATRO.Mobile.Common.Features.Standings;
using VALDATRO.Mobile.Common.Features.Teams;
using Torvevik.Core.Mobile.Common.PlatformServices;

namespace VALDATRO.Mobile.Apps.Common.Services
{
    public class TeamScheduleService
    {
        private readonly IKeyValueStorageService keyStorage;

        public TeamScheduleService()
        {
            keyStorage = IoC.Container.GetInstance<IKeyValueStorageService>();
        }

        public List<TableViewSection<GameDto>> CreateSections(List<GameDto> games)
        {
            var sections = new List<TableViewSection<GameDto>>();
            // Games that are neither Upcoming nor Past appear in no section. An empty group adds
            // no section, so an empty input yields an empty list.
            var upcoming = games.Where(x => x.DateType == GameDateType.Upcoming).OrderBy(x => x.DateTime).ToList();
            var past = games.Where(x => x.DateType == GameDateType.Past).OrderByDescending(x => x.DateTime).ToList();

            if (upcoming.Any())
            {
                var upcomingSection = new TableViewSection<GameDto>();
                upcomingSection.HeaderTitle = "UPCOMING GAMES";
                upcomingSection.Items = upcoming;
                sections.Add(upcomingSection);
            }

            if (past.Any())
            {
                var pastSection = new TableViewSection<GameDto>();
                pastSection.HeaderTitle = "PAST GAMES";
                pastSection.Items = past;
                sections.Add(pastSection);
            }

            return sections;
        }

        public List<GameDto> GetScoreboardGames(List<GameDto> games)
        {
            // The most recent past game comes first, then up to two of the soonest upcoming games,
            // so the result holds zero to three items.
            var scoreboardGame = games.Where(x => x.DateType == GameDateType.Past)
                    .OrderByDescending(x => x.DateTime)
                    .FirstOrDefault();

            var upcomingGames = games.Where(x => x.DateType == GameDateType.Upcoming)
                    .OrderBy(x => x.DateTime)
                    .Take(2);

            var res = new List<GameDto>();

            if (scoreboardGame != null)
            {
                res.Add(scoreboardGame);
            }

            res.AddRange(upcomingGames);

            return res;
        }

        public StandingDto GetScoreboardStanding(List<StandingDto> standings, TeamDto team)
        {
            // Returns null when no standing carries the team's API id.
            return standings.FirstOrDefault(x => x.ApiTeamId == team.ApiId);
        }

        public bool ShouldDisplayFavoriteDialog()
        {
            var previouslyTapped = keyStorage.GetByKey("favoriteTappedPreviously");

            // A missing or empty value, or exactly "false", shows the dialog. Any other stored
            // value, including "False", suppresses it.
            return string.IsNullOrEmpty(previouslyTapped) || previouslyTapped == "false";
        }

        public bool IsAllUpcomingGamesFavorited(List<GameDto> games)
        {
            // All returns true when there are no upcoming games.
            return games.Where(x => x.DateType == GameDateType.Upcoming).All(x => x.IsFavorited);
        }

        public void FavoriteAllUpcomingGames(List<GameDto> games, bool isAllFavorited)
        {
            // Sets each upcoming game's flag to the given value, so passing false clears it.
            foreach (var game in games.Where(x => x.DateType == GameDateType.Upcoming))
            {
                game.IsFavorited = isAllFavorited;
            }
        }
    }
}
