/*
 * A tab showing the league standings for one team. NewInstance stores the team as a JSON argument,
 * and OnCreate reads it back and creates an empty adapter once. OnCreateView binds the adapter and
 * hides the message. On each refresh the team's standings are requested, StandingsService turns
 * the response into rows for this team, and the message appears when no rows result. Unlike the
 * documents tab, rows have no tap handler.
 */
using System.Collections.Generic;
using System.Linq;
using Android.OS;
using Android.Views;
using Android.Widget;
using Torvevik.Core.Mobile.Droid;
using Torvevik.Core.Mobile.Droid.UI.ListViewAdapters;
using VALDATRO.Mobile.Apps.Common.Services;
using VALDATRO.Mobile.Common.Features.Standings;
using VALDATRO.Mobile.Common.Features.Teams;
using VALDATRO.Mobile.Droid.Activities;
using VALDATRO.Mobile.Droid.Cells;
using static VALDATRO.Mobile.Apps.Common.IoC;

namespace VALDATRO.Mobile.Droid.TeamFragments
{
    /// <summary>
    /// Standings tab: the league table of the team's league, the team's own row in bold.
    /// </summary>
    public class TeamStandingsFragment : BaseFragment
    {
        private View view;
        private ListView listVwStandings;
        private TextView txtMessage;
        private TeamDto team;
        private ObjectCellListViewAdapter<StandingDto, TeamStandingCell> adapter;
        private readonly StandingsService service;

        public TeamStandingsFragment()
        {
            service = Container.GetInstance<StandingsService>();
        }

        public static TeamStandingsFragment NewInstance(TeamDto team)
        {
            var fragment = new TeamStandingsFragment();
            var bundle = new Bundle();
            // The "team" key must match the one OnCreate reads back.
            bundle.PutString("team", ParcelHelper.ToString(team));
            fragment.Arguments = bundle;
            return fragment;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            team = GetArgumentFromBundle<TeamDto>("team");

            // An existing adapter keeps its rows, so only the first OnCreate of this instance
            // starts with an empty list.
            if (adapter == null)
            {
                adapter = new ObjectCellListViewAdapter<StandingDto, TeamStandingCell>(Activity, new List<StandingDto>());
            }
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = GetView(container, Resource.Layout.TeamStandingsFragment);
            base.OnCreateView(inflater, container, savedInstanceState);

            listVwStandings = view.FindViewById<ListView>(Resource.Id.listVwStandings);
            txtMessage = view.FindViewById<TextView>(Resource.Id.txtStandingsMessage);
            listVwStandings.Adapter = adapter;
            // The message stays hidden until a load ends with no rows. No text is set for it in
            // code.
            txtMessage.Visibility = ViewStates.Gone;
            SetCustomFonts(CustomFonts.OpenSans, txtMessage);
            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            GetInitialData();
        }

        protected override async void RefreshData()
        {
            Progress.ShowLoading(Activity);
            await HttpMediator.Request(new GetTeamStandingsQuery { ApiTeamId = team.ApiId }, response =>
            {
                // StandingsService receives both the response and the team's ApiId. SetItems then
                // replaces the rows wholesale, which is why the notify call has to follow.
                adapter.SetItems(service.GetConfiguredStandings(response, team.ApiId));
                adapter.NotifyDataSetChanged();
                // The message is shown only when the configured standings are empty.
                txtMessage.Visibility = adapter.Items.Any() ? ViewStates.Gone : ViewStates.Visible;
            });
            // The loading indicator is dismissed only after the awaited request has finished.
            Progress.Dismiss(Activity);
        }
    }
}
