/*
 * Shows a school's sports as expandable groups whose children are that sport's teams, and opens
 * the team screen when a team is tapped. NewInstance serializes the school into the argument
 * bundle and OnCreate reads it back into the school field. The adapter starts empty and is filled
 * by RefreshData, which requests the sports, sorts them by name, passes them through SportsService
 * and rebuilds the groups. OnResume binds the child click and the favorite-team subscription and
 * refreshes when the app flag asks for it; OnPause releases both.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using Torvevik.Core.Common.PubSub;
using Torvevik.Core.Common.Queries;
using Torvevik.Core.Mobile.Common.Features.Caching;
using Torvevik.Core.Mobile.Droid;
using static VALDATRO.Mobile.Apps.Common.IoC;
using VALDATRO.Mobile.Apps.Common;
using VALDATRO.Mobile.Apps.Common.Messages;
using VALDATRO.Mobile.Apps.Common.Services;
using VALDATRO.Mobile.Common.Features.Schools;
using VALDATRO.Mobile.Droid.Activities;
using VALDATRO.Mobile.Droid.Cells;
using VALDATRO.Mobile.Droid.UI;
using System.Collections.Generic;
using System.Linq;

namespace VALDATRO.Mobile.Droid.SchoolFragments
{
    public class SchoolSportsFragment : BaseSchoolTabFragment
    {
        private View view;
        private ExpandableListView schoolSportsListVw;
        private ExpandableListViewAdapter<VALDATRO.Mobile.Common.Features.Teams.TeamDto, SportCell, TeamCell> adapter;
        private List<SchoolSportDto> schoolSports;
        private List<ListViewGroup<VALDATRO.Mobile.Common.Features.Teams.TeamDto>> expandableRows;
        private Subscription<TeamFavoriteTappedMessage> favoriteTeamSubscription;
        private readonly SportsService service;

        public SchoolSportsFragment()
            : base()
        {
            service = Container.GetInstance<SportsService>();
        }

        public static SchoolSportsFragment NewInstance(SchoolDto school)
        {
            var tabFragment = new SchoolSportsFragment();
            var bundle = new Bundle();
            bundle.PutString("school", ParcelHelper.ToString(school));
            tabFragment.Arguments = bundle;
            return tabFragment;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            school = GetArgumentFromBundle<SchoolDto>("school");
            // Creates the adapter once per fragment instance, with no groups until RefreshData
            // fills it.
            if (adapter == null)
            {
                adapter = new ExpandableListViewAdapter<VALDATRO.Mobile.Common.Features.Teams.TeamDto, SportCell, TeamCell>(Activity, new List<ListViewGroup<VALDATRO.Mobile.Common.Features.Teams.TeamDto>>());
            }
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = GetView(container, Resource.Layout.fragment_school_sports);
            base.OnCreateView(inflater, container, savedInstanceState);
            InitializeView();
            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            GetInitialData();
            // The handler reads school.ApiId when a message arrives and forwards the tapped team
            // id and its favorite state.
            favoriteTeamSubscription = Messenger.Subscribe<TeamFavoriteTappedMessage>(this, x => TeamFavoriteTapped(school.ApiId, x.ApiTeamId, x.IsFavorited));
            schoolSportsListVw.ChildClick += TeamSelected;
            if (App.ShouldRefreshSchoolSports)
            {
                RefreshData();
            }
        }

        public override void OnPause()
        {
            base.OnPause();
            schoolSportsListVw.ChildClick -= TeamSelected;
            // Checked because the field is assigned only in OnResume.
            if (favoriteTeamSubscription != null)
            {
                Messenger.Unsubscribe(favoriteTeamSubscription);
            }
        }

        #region Private Methods

        private void InitializeView()
        {
            schoolSportsListVw = view.FindViewById<ExpandableListView>(Resource.Id.schoolSportsListVw);
            // Passing null removes the default expand/collapse arrow from each group row.
            schoolSportsListVw.SetGroupIndicator(null);
            var header = GetHeader();
            // The header is added before SetAdapter; older Android versions reject header views
            // added after the adapter is set.
            schoolSportsListVw.AddHeaderView(header);
            schoolSportsListVw.SetAdapter(adapter);
        }

        private void SetSportGroups()
        {
            // One group per sport, in schoolSports order, headed by the sport name and holding a
            // copy of its teams; TeamSelected relies on this order to map positions back to
            // schoolSports.
            expandableRows = schoolSports.Select(x => new ListViewGroup<VALDATRO.Mobile.Common.Features.Teams.TeamDto>
            {
                Header = x.Name,
                Items = x.Teams.ToList()
            }).ToList();
            adapter.SetItems(expandableRows);
            adapter.NotifyDataSetChanged();
        }

        protected override async void RefreshData()
        {
            Progress.ShowLoading(Activity);
            await HttpMediator.Request<List<SchoolSportDto>>(new GetSchoolSportsQuery { ApiSchoolId = school.ApiId, UserId = App.User.Id },
                response =>
                {
                    // Sorted once here, and the same sorted list backs both the adapter groups and
                    // the lookup in TeamSelected.
                    schoolSports = response.OrderBy(x => x.Name).ToList();
                    service.ConfigureSchoolSports(schoolSports);
                    SetSportGroups();
                },
               default(CacheRetrievalOption));
            // Cleared after the request completes, so later resumes do not refetch until something
            // sets the flag again.
            App.ShouldRefreshSchoolSports = false;
            Progress.Dismiss(Activity);
        }

        #endregion

        #region Event Receivers

        private void TeamSelected(object sender, ExpandableListView.ChildClickEventArgs e)
        {
            // Group and child positions index schoolSports directly, which matches the adapter
            // because both come from the same sorted list. For example, group 1, child 0 is the
            // first team of the second sport by name.
            var team = schoolSports.ElementAt(e.GroupPosition).Teams.ElementAt(e.ChildPosition);
            var msg = new TeamSelectedMessage { Team = team, School = school };
            if (team != null)
            {
                LaunchIntent<TeamActivity>(msg);
            }
        }

        #endregion
    }
}
