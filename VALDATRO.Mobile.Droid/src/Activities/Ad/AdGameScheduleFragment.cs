/*
 * Shows the game schedule for one team chosen from the school tree assigned to the user. A header
 * holds a school spinner, a team button and a search button, and it sits above a list of games
 * filtered by an Upcoming or Past tab. RefreshData loads the school tree and the facilities.
 * RefreshSchedule fetches every game for the selected team, and RefreshSelectedTab shows only
 * those matching the selected tab. OnResume attaches click handlers and message subscriptions and
 * OnPause detaches them, saving the selected tab so it can be restored. Edit messages open edit
 * screens, which receive their data through static members that OnResume clears.
 */
namespace VALDATRO.Mobile.Droid.Activities.Ad
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Android.Content;
    using Android.OS;
    using Android.Views;
    using Android.Widget;
    using Cells;
    using VALDATRO.Mobile.Common.Features.Ad;
    using VALDATRO.Mobile.Common.Features.Facilities;
    using VALDATRO.Mobile.Common.Features.Games;
    using VALDATRO.Mobile.Common.Features.Teams;
    using Torvevik.Core.Common.PubSub;
    using Torvevik.Core.Common.Queries;
    using Torvevik.Core.Mobile.Common.Features.Caching;
    using Torvevik.Core.Mobile.Droid.UI.ListViewAdapters;
    using IntentBundles;
    using VALDATRO.Mobile.Apps.Common;
    using VALDATRO.Mobile.Apps.Common.Messages;
    using VALDATRO.Mobile.Droid.Ad;

    #endregion Using Directives

    public class AdGameScheduleFragment : BaseFragment
    {
        #region Private Members
        private View view;
        private ListView listVw;
        private Spinner schoolSpinner;
        private Button btnTeams;
        private Button btnSearch;
        private TextView txtMessage;
        private string emptyTeamText = "Select a Team";
        /// <summary>
        /// Maps each tab button to the date type it filters by. The buttons' Selected flags are the
        /// only record of which tab is current.
        /// </summary>
        private readonly Dictionary<Button, GameDateType> TabDictionary;
        private Button btnTabUpcoming;
        private Button btnTabPast;
        private Subscription<EditScoreMessage> editScoreSubscription;
        private Subscription<EditRecapMessage> editRecapSubscription;
        private Subscription<EditEventMessage> editEventSubscription;
        private ObjectCellListViewAdapter<SchoolTreeDto, SchoolPickerCell> schoolAdapter;
        private ObjectCellListViewAdapter<GameDto, AdGameCell> scheduleAdapter;
        private List<SchoolTreeDto> tree = new List<SchoolTreeDto>();
        /// <summary>
        /// Holds the whole schedule from the last search, both past and upcoming games; the list
        /// adapter only ever receives a filtered copy.
        /// </summary>
        private List<GameDto> games = new List<GameDto>();
        private int currentApiTeamId;
        private List<FacilityDto> facilities = new List<FacilityDto>();
        private SchoolTreeDto selectedSchool;
        private TeamTreeDto selectedTeam;
        /// <summary>
        /// These record the school and team used by the last RefreshSchedule, so
        /// ShouldSearchOnAppear can tell whether the selection has changed since.
        /// </summary>
        private SchoolTreeDto lastSearchedSchool;
        private TeamTreeDto lastSearchedTeam;
        private GameDateType? lastSelectedGameDateType;

        /// <summary>
        /// Single throws unless exactly one tab button is Selected, so this must not be read before
        /// SetInitialTab or SetSelectedTab has run.
        /// </summary>
        public GameDateType CurrentGameDateType => TabDictionary.Single(x => x.Key.Selected).Value;
        #endregion Private Members

        #region Constructor(s)
        public AdGameScheduleFragment()
        {
            TabDictionary = new Dictionary<Button, GameDateType>();
        }
        #endregion Constructor(s)

        #region Instance Methods
        public static AdGameScheduleFragment NewInstance()
        {
            return new AdGameScheduleFragment();
        }

        public override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // The view must be assigned before InitializeView, which looks up all child views
            // inside it.
            view = GetView(container, Resource.Layout.ad_game_schedule);
            base.OnCreateView(inflater, container, savedInstanceState);
            InitializeView();
            // ConfigureTabs needs the tab buttons found by InitializeView; it registers the tabs
            // but selects none of them.
            ConfigureTabs();

            return view;
        }

        private void InitializeView()
        {
            listVw = view.FindViewById<ListView>(Resource.Id.ad_game_schedule_list_view);
            btnTabUpcoming = view.FindViewById<Button>(Resource.Id.tab_upcoming);
            btnTabPast = view.FindViewById<Button>(Resource.Id.tab_past);
            txtMessage = view.FindViewById<TextView>(Resource.Id.no_schedule_message);
            txtMessage.Visibility = ViewStates.Gone;

            ConfigureHeader();
            // ConfigureHeader runs first, so the header is already in the list when the adapter is
            // attached.
            scheduleAdapter = new ObjectCellListViewAdapter<GameDto, AdGameCell>(Activity, games, () => listVw);
            listVw.Adapter = scheduleAdapter;

            SetCustomFonts(CustomFonts.OpenSans, btnSearch, btnTabPast, btnTeams, btnTabUpcoming, txtMessage);
        }

        private void ConfigureTabs()
        {
            TabDictionary.Clear();
            TabDictionary.Add(btnTabUpcoming, GameDateType.Upcoming);
            TabDictionary.Add(btnTabPast, GameDateType.Past);
        }

        private void SetInitialTab()
        {
            SetSelectedTab(btnTabUpcoming, null);
        }

        public override void OnResume()
        {
            base.OnResume();

            GetInitialData();

            // Each handler and subscription added here is removed in OnPause, so each resume
            // leaves exactly one of each attached.
            schoolSpinner.ItemSelected += SchoolSelected;
            btnTeams.Click += SelectTeamsClicked;
            btnSearch.Click += SearchClicked;
            editScoreSubscription = Messenger.Subscribe<EditScoreMessage>(this, x => EditScore(x.Game));
            editRecapSubscription = Messenger.Subscribe<EditRecapMessage>(this, x => EditRecap(x.Game));
            editEventSubscription = Messenger.Subscribe<EditEventMessage>(this, x => EditEvent(x.Game));

            foreach (var kvp in TabDictionary)
            {
                kvp.Key.Click += SetSelectedTab;
            }

            UpdateTeamDisplay();

            if (App.ShouldRefreshAdSchedule)
            {
                RefreshSchedule();
            }

            NullStaticMembersInChildrenActivities();

            // RefreshSchedule sets lastSearchedSchool and lastSearchedTeam before its first await.
            // If the refresh above passed validation, this check is therefore false and the
            // schedule is not requested twice.
            if (ShouldSearchOnAppear())
            {
                RefreshSchedule();
            }

            // Restores the tab saved in OnPause; SetSelectedTab returns at once if that button is
            // already selected.
            if (lastSelectedGameDateType.HasValue)
            {
                SetSelectedTab(TabDictionary.Single(x => x.Value == lastSelectedGameDateType.Value).Key, null);
            }
        }

        /// <summary>
        /// True only when a school and a team are both chosen and either nothing has been searched
        /// yet or either ApiId differs. For example, with a last search of school 5, team 12 and a
        /// current selection of school 5, team 14, it returns true.
        /// </summary>
        private bool ShouldSearchOnAppear()
        {
            if (selectedSchool == null || selectedTeam == null)
            {
                return false;
            }

            if (lastSearchedSchool == null ||
                lastSearchedTeam == null ||
                lastSearchedSchool.ApiId != selectedSchool.ApiId ||
                lastSearchedTeam.ApiId != selectedTeam.ApiId)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Resets the edit screens' static data and clears every facility's IsSelected flag, so
        /// values left from an earlier edit do not reach the next one.
        /// </summary>
        private void NullStaticMembersInChildrenActivities()
        {
            AdEditInfractionsActivity.Game = null;
            AdEditInfractionsActivity.InfractionTypes = null;
            AdEditInfractionsActivity.Infractions = null;
            AdEditInfractionsActivity.TeamRoster = null;

            AdEditInfractionDetailsActivity.TeamId = default(int);
            AdEditInfractionDetailsActivity.Infraction = null;
            AdEditInfractionDetailsActivity.Infractions = null;
            AdEditInfractionDetailsActivity.InfractionTypes = null;
            AdEditInfractionDetailsActivity.TeamRoster = null;

            if (facilities != null)
            {
                facilities.Where(x => x.IsSelected)
                          .ToList()
                          .ForEach(x => x.IsSelected = false);
            }
        }

        public override void OnPause()
        {
            base.OnPause();

            // Detaches exactly the handlers OnResume attached, using the same method groups.
            schoolSpinner.ItemSelected -= SchoolSelected;
            btnTeams.Click -= SelectTeamsClicked;
            btnSearch.Click -= SearchClicked;

            foreach (var kvp in TabDictionary)
            {
                kvp.Key.Click -= SetSelectedTab;
            }

            if (editScoreSubscription != null)
            { Messenger.Unsubscribe(editScoreSubscription); }

            if (editRecapSubscription != null)
            { Messenger.Unsubscribe(editRecapSubscription); }

            if (editEventSubscription != null)
            { Messenger.Unsubscribe(editEventSubscription); }

            // Saved so the same tab can be restored in OnResume; null while no tab is selected, as
            // when the school tree has not loaded.
            lastSelectedGameDateType = TabDictionary.Where(x => x.Key.Selected).Select(x => (GameDateType?)x.Value).SingleOrDefault();
        }

        #region Rendering Methods
        /// <summary>
        /// The header is inflated without a parent and added as a list header, so it scrolls with
        /// the games. The school adapter starts on the tree list object; RefreshData later hands it
        /// the loaded tree through SetItems.
        /// </summary>
        private void ConfigureHeader()
        {
            var header = Activity.LayoutInflater.Inflate(Resource.Layout.ad_schedule_header, null);

            btnSearch = header.FindViewById<Button>(Resource.Id.ad_btn_search);
            schoolSpinner = header.FindViewById<Spinner>(Resource.Id.school_spinner);
            schoolAdapter = new ObjectCellListViewAdapter<SchoolTreeDto, SchoolPickerCell>(Activity, tree);
            btnTeams = header.FindViewById<Button>(Resource.Id.btn_teams);

            listVw.AddHeaderView(header);
            schoolSpinner.Adapter = schoolAdapter;
        }

        private void UpdateTeamDisplay()
        {
            if (selectedSchool == null)
            {
                return;
            }

            // The team is the first team of the school with IsSelected set, and the button shows
            // the placeholder text when none is. OnResume calls this, so flags changed while
            // another screen was showing are read on return.
            selectedTeam = selectedSchool.Teams.FirstOrDefault(x => x.IsSelected);
            btnTeams.Text = selectedTeam == null ? emptyTeamText : selectedTeam.Name;
        }
        #endregion

        #region Events
        private void SchoolSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            // The spinner's adapter is built over tree, so the spinner position indexes tree
            // directly.
            selectedSchool = tree[e.Position];

            UpdateTeamDisplay();
        }

        private void SelectTeamsClicked(object sender, EventArgs e)
        {
            if (selectedSchool == null)
            {
                return;
            }

            // The school's team list is handed to the team-select screen through a static field
            // before it is launched.
            AdTeamSelectActivity.Teams = selectedSchool.Teams;
            LaunchIntent<AdTeamSelectActivity>(false);
        }

        private void SearchClicked(object sender, EventArgs e)
        {
            RefreshSchedule();
        }

        private void EditScore(GameDto game)
        {
            LaunchIntent<AdEditScoreActivity>(game);
        }

        private void EditRecap(GameDto game)
        {
            LaunchIntent<AdEditRecapActivity>(game);
        }

        private void EditEvent(GameDto game)
        {
            // currentApiTeamId is the team of the last search, which can differ from the team
            // currently shown on the button.
            var bundle = new EditEventIntentBundle(currentApiTeamId, game);
            AdEditEventActivity.Facilities = facilities;
            LaunchIntent<AdEditEventActivity>(bundle);
        }
        #endregion Events
        #endregion Instance Methods

        /// <summary>
        /// Loads the school tree and then the facilities in sequence, with the loading indicator
        /// covering both. A failed login only sets a flag, and the logout runs after both requests
        /// finish.
        /// </summary>
        protected override async void RefreshData()
        {
            Progress.ShowLoading(Activity);

            await HttpMediator.Request(new GetAdSchoolTreeQuery 
                                                                { 
                                                                    Username = UserProvider.Username, 
                                                                    Password = UserProvider.Password
                                                                }, response => {
                if (!response.Authenticated)
                {
                    App.ForceLogout = true;
                }
                else if (!response.Data.Any())
                {
                    AlertView.ShowError("No schools or teams are assigned to you", "OK");
                }
                else
                {
                    // The loaded tree replaces the field that SchoolSelected indexes, and the
                    // spinner is pointed at the same list.
                    tree = response.Data;
                    schoolAdapter.SetItems(tree);
                    schoolAdapter.NotifyDataSetChanged();
                }

                // Runs on every outcome, including failed login and an empty tree, so a tab is
                // always selected before anything reads CurrentGameDateType; a tab already picked
                // stays.
                if (!TabDictionary.Keys.Any(x => x.Selected))
                {
                    SetInitialTab();
                }
            });

            await HttpMediator.Request(new GetFacilitiesQuery(), response => {
                // The facilities list is replaced as a whole; EditEvent passes this list to the
                // edit screen.
                facilities = response;
            });

            Progress.Dismiss(Activity);

            if (App.ForceLogout)
            {
                ForceLogout();
            }
        }

        #region Retrieve Scoreboard Methods
        private bool ValidateFields()
        {
            if (selectedSchool == null)
            {
                AlertView.ShowError("Please select a school.", "OK");
                return false;
            }

            if (selectedTeam == null)
            {
                AlertView.ShowError("Please select a team.", "OK");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Validation happens before anything changes. With no school or team selected, an alert
        /// shows and neither the last-search fields nor the team id are touched.
        /// </summary>
        private async void RefreshSchedule()
        {
            if (!ValidateFields())
            {
                return;
            }

            Progress.ShowLoading(Activity);
            currentApiTeamId = selectedTeam.ApiId;
            lastSearchedSchool = selectedSchool;
            lastSearchedTeam = selectedTeam;

            var query = new GetScheduleFromApiQuery
                                                                        {
                                                                            ApiSchoolId = selectedSchool.ApiId,
                                                                            ApiTeamId = selectedTeam.ApiId,
                                                                            TeamTypeName = selectedTeam.Name,
                                                                            UserId = App.User.Id
                                                                        };

            await HttpMediator.Request(query, response =>
            {
                // A null response is treated as no games, so RefreshSelectedTab shows the empty
                // message instead of failing.
                games = response ?? new List<GameDto>();
                txtMessage.Visibility = ViewStates.Gone;
                RefreshSelectedTab();
            });

            // Cleared after the request, so OnResume does not reload again until something sets
            // the flag once more.
            App.ShouldRefreshAdSchedule = false;
            Progress.Dismiss(Activity);
        }

        /// <summary>
        /// Serves both as the tab click handler and as a direct call with a button and null
        /// arguments. Clicking the selected tab does nothing; otherwise only the sender ends up
        /// Selected and the list is filtered again.
        /// </summary>
        private void SetSelectedTab(object sender, EventArgs e)
        {
            var button = (Button)sender;
            if (button.Selected)
            {
                return;
            }

            foreach (var kvp in TabDictionary)
            {
                kvp.Key.Selected = kvp.Key == sender;
            }

            RefreshSelectedTab();
        }

        private void RefreshSelectedTab()
        {
            // For example, with three Past games, no Upcoming games and the Upcoming tab selected,
            // the list is empty and the message reads "No upcoming games found".
            var selectedGames = games.Where(x => x.DateType == CurrentGameDateType).ToList();

            if (!selectedGames.Any())
            {
                txtMessage.Text = CurrentGameDateType == GameDateType.Past ? "No past games found" : "No upcoming games found";
                txtMessage.Visibility = ViewStates.Visible;
            }
            else
            {
                txtMessage.Visibility = ViewStates.Gone;
            }

            scheduleAdapter.SetItems(selectedGames);
            scheduleAdapter.NotifyDataSetChanged();
        }
        #endregion Retrieve Scoreboard Methods
    }
}
