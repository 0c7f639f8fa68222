/*
 * Base for the team tabs that show a scoreboard header. The constructor resolves the schedule
 * service, and GetHeader builds a pager with one scoreboard page per game. Every page gets the
 * same standing, which is also kept for subclasses.
 */
using System.Collections.Generic;
using Android.Support.V4.View;
using Android.Views;
using VALDATRO.Mobile.Apps.Common.Services;
using VALDATRO.Mobile.Common.Features.Games;
using VALDATRO.Mobile.Common.Features.Standings;
using VALDATRO.Mobile.Common.Features.Teams;
using VALDATRO.Mobile.Droid.Activities;
using VALDATRO.Mobile.Droid.UI;
using static VALDATRO.Mobile.Apps.Common.IoC;

namespace VALDATRO.Mobile.Droid.TeamFragments
{
    /// <summary>
    /// Base of the team tabs that show the scoreboard header: one scoreboard card per game, paged,
    /// with the team's league standing.
    /// </summary>
    public abstract class BaseTeamTabFragment : BaseFragment
    {
        protected readonly TeamScheduleService scheduleService;
        protected StandingDto scoreboardStanding;

        protected BaseTeamTabFragment()
        {
            scheduleService = Container.GetInstance<TeamScheduleService>();
        }

        protected View GetHeader(List<GameDto> games, List<StandingDto> standings, TeamDto team)
        {
            var header = Activity.LayoutInflater.Inflate(Resource.Layout.header_team, null);
            var pager = header.FindViewById<ViewPager>(Resource.Id.team_scoreboard_pager);

            // This field is set only as a side effect of GetHeader, so subclasses can rely on it
            // only after GetHeader has run.
            scoreboardStanding = scheduleService.GetScoreboardStanding(standings, team);

            // The pages are child fragments of this tab, so their lifecycle follows it. An empty
            // games list gives a pager with no pages.
            var adapter = new BaseFragmentPagerAdapter(ChildFragmentManager);
            foreach (var game in games)
            {
                adapter.AddFragment(TeamScoreboardFragment.NewInstance(game, scoreboardStanding));
            }
            pager.Adapter = adapter;

            return header;
        }
    }
}
