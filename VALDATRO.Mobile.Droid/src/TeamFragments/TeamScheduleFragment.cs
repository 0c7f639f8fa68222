/*
 * Shows a team's game schedule as a sectioned list, with a header added only when there are
 * scoreboard games, and reacts to favorite and calendar messages from other views. The school and
 * team travel through the fragment arguments. The adapter is created once with no sections and
 * filled when RefreshData returns games. Message subscriptions and the item-click handler are
 * attached in OnResume and removed in OnPause, so messages are handled only while the fragment is
 * resumed. All handlers work on the shared games list: calendar actions pass it to
 * AddToCalendarService and then redraw the adapter.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using static VALDATRO.Mobile.Apps.Common.IoC;
using VALDATRO.Mobile.Apps.Common;
using VALDATRO.Mobile.Apps.Common.Messages;
using VALDATRO.Mobile.Apps.Common.Services;
using VALDATRO.Mobile.Common.Features.Games;
using VALDATRO.Mobile.Common.Features.Schools;
using VALDATRO.Mobile.Common.Features.Standings;
using VALDATRO.Mobile.Common.Features.Teams;
using VALDATRO.Mobile.Droid.Activities;
using VALDATRO.Mobile.Droid.Cells;
using VALDATRO.Mobile.Droid.Dialogs;
using VALDATRO.Mobile.Droid.UI;
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Torvevik.Core.Common.PubSub;
using Torvevik.Core.Mobile.Common.UI;
using Torvevik.Core.Mobile.Droid;
using AList = Android.Widget.ArrayAdapter;
using Object = Java.Lang.Object;

namespace VALDATRO.Mobile.Droid.TeamFragments
{
  public class TeamScheduleFragment : BaseTeamTabFragment
  {
    private View view;
    private TextView txtMessage;

    /// <summary>
    /// The keys "school" and "team" must match the ones OnCreate reads.
    /// </summary>
    public static TeamScheduleFragment NewInstance(SchoolDto school, TeamDto team)
    {
      var fragment = new TeamScheduleFragment();
      var bundle = new Bundle();
      bundle.PutString("school", ParcelHelper.ToString(school));
      bundle.PutString("team", ParcelHelper.ToString(team));
      fragment.Arguments = bundle;
      return fragment;
    }

    private ListView listVwSchedule;
    private List<TableViewSection<GameDto>> sections;
    private GameScheduleListViewAdapter<GameDto, GameCell> adapter;
    /// <summary>
    /// These start as empty lists so that SetVisibility and ConfigureHeader see no games rather
    /// than null before the first load.
    /// </summary>
    private List<GameDto> games = new List<GameDto>();
    private List<GameDto> scoreboardGames = new List<GameDto>();
    private List<StandingDto> standings = new List<StandingDto>();
    private TeamDto team;
    private SchoolDto school;

    private readonly AddToCalendarService addToCalendarService;
    /// <summary>
    /// The subscription tokens are kept so that OnPause can unsubscribe exactly the ones made in
    /// OnResume.
    /// </summary>
    private Subscription<GameFavoriteTappedMessage> favoriteGameSubscription;
    private Subscription<FavoriteAllGamesMessage> favoriteAllGamesSubscription;
    private Subscription<EnterCalendarModeMessage> enterCalendarModeSubscription;
    private Subscription<ExitCalendarModeMessage> exitCalendarModeSubscription;
    private Subscription<CalendarSelectAllMessage> calendarSelectAllSubscription;
    private Subscription<AddToCalendarMessage> addToCalendarSubscription;

    public TeamScheduleFragment()
    {
      addToCalendarService = Container.GetInstance<AddToCalendarService>();
    }

    public override void OnCreate(Bundle savedInstanceState)
    {
      base.OnCreate(savedInstanceState);
      school = this.GetArgumentFromBundle<SchoolDto>("school");
      team = this.GetArgumentFromBundle<TeamDto>("team");

      if (adapter == null)
      {
        // The list view is passed as a lambda because listVwSchedule is still null here and is
        // only found in InitializeView.
        adapter = new GameScheduleListViewAdapter<GameDto, GameCell>(Activity, new List<TableViewSection<GameDto>>(), () => listVwSchedule);
      }
    }

    public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
    {
      view = GetView(container, Resource.Layout.TeamScheduleFragment);
      base.OnCreateView(inflater, container, savedInstanceState);
      InitializeView();
      return view;
    }

    /// <summary>
    /// The tapped game and standing reach GameDetailsActivity through its static fields, not intent
    /// extras. A null item launches nothing.
    /// </summary>
    private void GameSelected(object sender, AdapterView.ItemClickEventArgs e)
    {
      var item = adapter[e.Position];

      if (item != null)
      {
        GameDetailsActivity.Game = item;
        GameDetailsActivity.Standing = scoreboardStanding;
        this.LaunchIntent<GameDetailsActivity>();
      }
    }

    public override void OnResume()
    {
      base.OnResume();
      GetInitialData();
      // Each resume creates a fresh set of subscriptions, which OnPause releases, so handlers
      // never stack across resume/pause cycles.
      favoriteGameSubscription = Messenger.Subscribe<GameFavoriteTappedMessage>(this, x => { FavoriteGame(x.ApiGameId, x.IsFavorited); });
      favoriteAllGamesSubscription = Messenger.Subscribe<FavoriteAllGamesMessage>(this, x => { FavoriteAllGames(x.IsAllFavorited); });
      enterCalendarModeSubscription = Messenger.Subscribe<EnterCalendarModeMessage>(this, x => { EnterCalendarMode(); });
      exitCalendarModeSubscription = Messenger.Subscribe<ExitCalendarModeMessage>(this, x => { ExitCalendarMode(); });
      calendarSelectAllSubscription = Messenger.Subscribe<CalendarSelectAllMessage>(this, x => { CalendarSelectAll(x.SelectAll); });
      addToCalendarSubscription = Messenger.Subscribe<AddToCalendarMessage>(this, x => { AddEventsToCalendar(); });
      listVwSchedule.ItemClick += GameSelected;
      // This clears the statics set by GameSelected, so a finished details screen keeps no
      // reference to the last game or standing.
      NullStaticMembersInChildrenActivities();

      // Favorite changes made on another screen are queued in App.GamesToRefresh and applied here
      // on return, posted so that the scoreboard cards, which resume after this fragment, are
      // subscribed to the refresh message first.
      if (App.ShouldReloadScheduleTable)
      {
        listVwSchedule.Post(ReloadTable);
      }
    }

    public override void OnPause()
    {
      base.OnPause();
      // The click handler is removed here because OnResume adds it again; without this, each
      // resume would add one more handler.
      listVwSchedule.ItemClick -= GameSelected;

      if (favoriteGameSubscription != null)
      {
        Messenger.Unsubscribe(favoriteGameSubscription);
      }

      if (favoriteAllGamesSubscription != null)
      {
        Messenger.Unsubscribe(favoriteAllGamesSubscription);
      }

      if (enterCalendarModeSubscription != null)
      {
        Messenger.Unsubscribe(enterCalendarModeSubscription);
      }

      if (exitCalendarModeSubscription != null)
      {
        Messenger.Unsubscribe(exitCalendarModeSubscription);
      }

      if (calendarSelectAllSubscription != null)
      {
        Messenger.Unsubscribe(calendarSelectAllSubscription);
      }

      if (addToCalendarSubscription != null)
      {
        Messenger.Unsubscribe(addToCalendarSubscription);
      }
    }

    private void NullStaticMembersInChildrenActivities()
    {
      GameDetailsActivity.Game = null;
      GameDetailsActivity.Standing = null;
    }

    /// <summary>
    /// Each queued message updates the game with the same ApiId; for example, a message {ApiGameId
    /// 12, IsFavorited true} marks game 12 as favorited. Messages for games not in the list are
    /// skipped, and SingleOrDefault throws if two games share an ApiId. The flag is reset and the
    /// queue cleared last, after the publishes that hand that same collection to subscribers.
    /// </summary>
    private void ReloadTable()
    {
      foreach (var msg in App.GamesToRefresh)
      {
        var game = games.SingleOrDefault(x => x.ApiId == msg.ApiGameId);

        if (game != null)
        {
          game.IsFavorited = msg.IsFavorited;
        }
      }

      adapter.NotifyDataSetChanged();
      Messenger.Publish(new RefreshGameFavoriteStatusMessage { Messages = App.GamesToRefresh });
      Messenger.Publish(new FavoriteAllGamesUpdateUIMessage(scheduleService.IsAllUpcomingGamesFavorited(games)));
      App.ShouldReloadScheduleTable = false;
      App.GamesToRefresh.Clear();
    }

    private void InitializeView()
    {
      txtMessage = view.FindViewById<TextView>(Resource.Id.txtTeamScheduleMessage);
      listVwSchedule = view.FindViewById<ListView>(Resource.Id.listVwTeamSchedule);
      SetCustomFonts(CustomFonts.OpenSans, txtMessage);
      ConfigureHeader();
      SetVisibility();
    }

    private void ConfigureHeader()
    {
      // When there are no scoreboard games, no header is added and the method returns before
      // assigning the adapter.
      scoreboardGames = scheduleService.GetScoreboardGames(games);

      if (!scoreboardGames.Any())
        return;

      var header = GetHeader(scoreboardGames, standings, team);
      listVwSchedule.AddHeaderView(header);
      listVwSchedule.Adapter = adapter;
    }

    protected override async void RefreshData()
    {
      Progress.ShowLoading(Activity);
      // The schedule and standings requests are awaited one after the other, so ConfigureHeader at
      // the end sees the standings just loaded.
      await HttpMediator.Request<List<GameDto>>
        (new GetScheduleFromApiQuery
        {
          ApiSchoolId = school.ApiId,
          ApiTeamId = team.ApiId,
          TeamTypeName = team.TypeName,
          UserId = App.User.Id
        }, response =>
        {
          // A null response is stored as an empty list; with no games the sections from the
          // previous load stay in the adapter.
          games = response ?? new List<GameDto>();

          if (games.Any())
          {
            sections = scheduleService.CreateSections(response);
            adapter.SetSections(sections);
            // The adapter is told whether every upcoming game is already favorited when the
            // sections are set.
            adapter.InitiallyAllFavorited = scheduleService.IsAllUpcomingGamesFavorited(games);
          }

          SetVisibility();
        });

      await HttpMediator.Request<List<StandingDto>>
        (new GetTeamStandingsQuery
        {
          ApiTeamId = team.ApiId
        }, response =>
        {
          // The standings are replaced with whatever the response holds, including null.
          standings = response;
        });

      ConfigureHeader();
      Progress.Dismiss(Activity);
    }

    private void SetVisibility()
    {
      // This follows the same rule as the roster: on first launch only the message is hidden, and
      // after that an empty games list shows the message in place of the list.
      if (FirstLaunch)
      {
        txtMessage.Visibility = ViewStates.Gone;
      }
      else if (!games.Any())
      {
        txtMessage.Visibility = ViewStates.Visible;
        listVwSchedule.Visibility = ViewStates.Gone;
      }
      else
      {
        txtMessage.Visibility = ViewStates.Gone;
        listVwSchedule.Visibility = ViewStates.Visible;
      }
    }

    private void EnterCalendarMode()
    {
      addToCalendarService.EnterCalendarMode(games);
      adapter.NotifyDataSetChanged();
    }

    private void ExitCalendarMode()
    {
      addToCalendarService.ExitCalendarMode(games);
      adapter.NotifyDataSetChanged();
    }

    private void CalendarSelectAll(bool selectAll)
    {
      addToCalendarService.CalendarSelectAll(games, selectAll);
      adapter.NotifyDataSetChanged();
    }

    private void AddEventsToCalendar()
    {
      // The dialog opens only when at least one game is selected, and it receives a new list
      // holding just the selected games.
      if (games.Any(x => x.IsSelectedForCalendar))
      {
        var dialog = new CalendarAccountDialog(Activity, games.Where(x => x.IsSelectedForCalendar).ToList());
        ShowModal(dialog);
      }
    }

    private void FavoriteGame(int apiGameId, bool isFavorited)
    {
      // ReloadTable is passed as the callback, so the queued favorite changes are applied to games
      // and republished.
      GameFavoriteTapped(apiGameId, isFavorited, ReloadTable);
    }

    private void FavoriteAllGames(bool isAllFavorited)
    {
      // Only the upcoming games' ids are passed, as the local update below goes through
      // FavoriteAllUpcomingGames.
      MultipleGameFavoriteTapped(games.Where(y => y.DateType == GameDateType.Upcoming).Select(y => y.ApiId).ToList(), isAllFavorited, ReloadTable);
      // The local favorite flags of the upcoming games are set through the schedule service after
      // the tap request is issued.
      scheduleService.FavoriteAllUpcomingGames(games, isAllFavorited);
    }
  }
}
