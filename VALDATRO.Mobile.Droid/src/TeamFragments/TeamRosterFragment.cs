/*
 * Shows a team's roster as an expandable list: one group per roster entry, with that entry's
 * fields as its child rows. NewInstance stores the school and team as strings in the fragment
 * arguments. OnCreate reads them back and builds an empty adapter, and OnCreateView binds that
 * adapter to the list. RefreshData fetches the roster by the team's API id, fills the adapter and
 * switches between the list and an empty-roster message.
 */
using System.Collections.Generic;
using Android.OS;
using Android.Views;
using Android.Widget;
using static VALDATRO.Mobile.Apps.Common.IoC;
using VALDATRO.Mobile.Apps.Common.Services;
using VALDATRO.Mobile.Common.Features.Schools;
using VALDATRO.Mobile.Common.Features.Teams;
using VALDATRO.Mobile.Droid.Activities;
using VALDATRO.Mobile.Droid.Cells;
using VALDATRO.Mobile.Droid.UI;
using System.Linq;
using Android.Graphics;
using Torvevik.Core.Mobile.Droid;
using IList = Java.Util.IList;
using IMap = Java.Util.IMap;
using Object = Java.Lang.Object;

namespace VALDATRO.Mobile.Droid.TeamFragments
{
  public class TeamRosterFragment : BaseFragment
  {
    private View view;
    private TextView txtMessage;
    /// <summary>
    /// The school and team are serialized to strings under the keys "school" and "team"; OnCreate
    /// reads back these same keys, so the two must stay in sync.
    /// </summary>
    public static TeamRosterFragment NewInstance(SchoolDto school, TeamDto team)
    {
      var fragment = new TeamRosterFragment();
      var bundle = new Bundle();
      bundle.PutString("school", ParcelHelper.ToString(school));
      bundle.PutString("team", ParcelHelper.ToString(team));
      fragment.Arguments = bundle;
      return fragment;
    }

    private SchoolDto school;
    private TeamDto team;
    private readonly TeamRosterService service;
    private List<RosterItemDto> rosterItems;
    private List<ListViewGroup<RosterItemFieldDto>> expandableRows;
    private ExpandableListView teamRosterListVw;
    private ExpandableListViewAdapter<RosterItemFieldDto, RosterItemCell, RosterItemStatCell> adapter;

    public TeamRosterFragment()
    {
      service = Container.GetInstance<TeamRosterService>();
    }

    public override void OnCreate(Bundle savedInstanceState)
    {
      base.OnCreate(savedInstanceState);
      school = this.GetArgumentFromBundle<SchoolDto>("school");
      team = this.GetArgumentFromBundle<TeamDto>("team");

      // The adapter starts with no groups so InitializeView can bind it before any data arrives;
      // the null check keeps an existing adapter instead of replacing it.
      if (adapter == null)
      {
        adapter = new ExpandableListViewAdapter<RosterItemFieldDto, RosterItemCell, RosterItemStatCell>(Activity, new List<ListViewGroup<RosterItemFieldDto>>());
      }
    }

    public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
    {
      view = GetView(container, Resource.Layout.TeamRosterFragment);
      base.OnCreateView(inflater, container, savedInstanceState);
      InitializeView();
      return view;
    }

    public override void OnResume()
    {
      base.OnResume();
      GetInitialData();
    }

    private void InitializeView()
    {
      txtMessage = view.FindViewById<TextView>(Resource.Id.txtRosterMessage);
      teamRosterListVw = view.FindViewById<ExpandableListView>(Resource.Id.teamRosterListVw);
      teamRosterListVw.SetGroupIndicator(null);
      teamRosterListVw.SetAdapter(adapter);
      SetCustomFonts(CustomFonts.OpenSans, txtMessage);
      SetVisibility();
    }

    /// <summary>
    /// Each roster item becomes one group. The header is "LastName, FirstName" (for example "Smith,
    /// Ann"), and Extra is "player" for players and "coach" for every other type. Extra2 and Extra3
    /// carry the number and color display, and PlayerFields become the child rows.
    /// </summary>
    private void SetRosterGroups()
    {
      expandableRows = rosterItems.Select(x => new ListViewGroup<RosterItemFieldDto>
      {
        Header = $"{x.LastName}, {x.FirstName}",
        Extra = x.RosterItemType == RosterItemType.Player ? "player" : "coach",
        Extra2 = x.NumberDisplay,
        Extra3 = x.ColorDisplay,
        Items = x.PlayerFields.ToList()
      }).ToList();

      adapter.SetItems(expandableRows);
      adapter.NotifyDataSetChanged();
    }

    protected override async void RefreshData()
    {
      Progress.ShowLoading(Activity);
      await HttpMediator.Request<List<RosterItemDto>>
      (new GetRosterFromApiQuery
      {
        ApiTeamId = team.ApiId
      }, response =>
        {
          // A null or empty response leaves rosterItems and the adapter's groups from any earlier
          // load untouched, but SetVisibility still runs.
          if (response != null && response.Any())
          {
            rosterItems = service.ConfigureRoster(response, school);
            SetRosterGroups();
          }

          SetVisibility();
        });

      Progress.Dismiss(Activity);
    }

    private void SetVisibility()
    {
      // On first launch only the message is hidden and the list keeps its visibility; after that,
      // a null or empty roster shows the message in place of the list.
      if (FirstLaunch)
      {
        txtMessage.Visibility = ViewStates.Gone;
      }
      else if (rosterItems == null || !rosterItems.Any())
      {
        txtMessage.Visibility = ViewStates.Visible;
        teamRosterListVw.Visibility = ViewStates.Gone;
      }
      else
      {
        txtMessage.Visibility = ViewStates.Gone;
        teamRosterListVw.Visibility = ViewStates.Visible;
      }
    }
  }
}
