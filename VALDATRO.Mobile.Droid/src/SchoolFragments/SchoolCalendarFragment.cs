/*
 * Shows a school's game schedule as month sections in a list, with a month spinner to narrow it
 * and an add mode for copying selected games to a device calendar. OnCreate reads the school from
 * the arguments and creates the list adapter, and OnCreateView builds the header controls.
 * OnResume wires the handlers, loads data and applies favorite changes queued in App while the
 * fragment was away, and OnPause removes the same handlers. games holds every loaded game and
 * filteredGames the month subset, and sections are rebuilt from filteredGames through
 * SchoolCalendarService. Calendar-mode and selection flags live on the GameDto objects, and
 * AddToCalendarService always works on the full games list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Torvevik.Core.Mobile.Common.UI;
using Torvevik.Core.Mobile.Droid;
using Torvevik.Core.Mobile.Droid.Extensions;
using Torvevik.Core.Mobile.Droid.UI.ListViewAdapters;
using VALDATRO.Mobile.Apps.Common;
using VALDATRO.Mobile.Apps.Common.Messages;
using VALDATRO.Mobile.Apps.Common.Services;
using VALDATRO.Mobile.Common;
using VALDATRO.Mobile.Common.Calendar;
using VALDATRO.Mobile.Common.Extensions;
using VALDATRO.Mobile.Common.Features.Games;
using VALDATRO.Mobile.Common.Features.Schools;
using VALDATRO.Mobile.Droid.Activities;
using VALDATRO.Mobile.Droid.Cells;
using VALDATRO.Mobile.Droid.Dialogs;
using VALDATRO.Mobile.Droid.Extensions;
using VALDATRO.Mobile.Droid.UI;

namespace VALDATRO.Mobile.Droid.SchoolFragments
{
    public class SchoolCalendarFragment : BaseFragment
    {
        private View view;
        private ListView listVwSchedule;
        private CustomHeaderObjectCellListViewAdapter<GameDto, CalendarCell> adapter;
        /// <summary>
        /// Every loaded game for the school; it is replaced as a whole when the API responds.
        /// </summary>
        private List<GameDto> games;
        /// <summary>
        /// The month subset shown in the list. It is the same list instance as games when no month
        /// is chosen, and null until a load or a filter assigns it.
        /// </summary>
        private List<GameDto> filteredGames;
        /// <summary>
        /// True while the header shows X, the add button and the select-all checkbox instead of the
        /// plus sign and the add text.
        /// </summary>
        private bool IsInAddMode;
        private bool IsSelectAllChecked;
        private RelativeLayout vwAdd;
        private TextView txtPlus;
        private TextView txtAdd;
        private Button btnAdd;
        private TextView txtSelectAll;
        private ImageView imgCheckbox;
        private TextView txtMessage;
        private Spinner spinnerMonth;
        /// <summary>
        /// Backs the month spinner; spinner positions index this list directly in MonthSelected.
        /// </summary>
        private List<MonthViewModel> monthViewModels = MonthViewModel.GetViewModels(true);
        private ObjectCellListViewAdapter<MonthViewModel, MonthPickerCell> monthAdapter;
        private readonly SchoolCalendarService calendarService;
        private readonly AddToCalendarService addToCalendarService;
        private SchoolDto school;
        private Torvevik.Core.Common.PubSub.Subscription<GameFavoriteTappedMessage> gamesFavoriteSubscription;

        /// <summary>
        /// Both services are resolved from the app container here, so they exist before any
        /// lifecycle method runs.
        /// </summary>
        public SchoolCalendarFragment()
        {
            games = new List<GameDto>();
            calendarService = Apps.Common.IoC.Container.GetInstance<SchoolCalendarService>();
            addToCalendarService = Apps.Common.IoC.Container.GetInstance<AddToCalendarService>();
        }

        /// <summary>
        /// The school is stored as a string in the argument bundle so Android can recreate the
        /// fragment with it. OnCreate reads it back under the same "school" key.
        /// </summary>
        public static SchoolCalendarFragment NewInstance(SchoolDto school)
        {
            var fragment = new SchoolCalendarFragment {Arguments = new Bundle()};
            fragment.Arguments.PutString("school", ParcelHelper.ToString(school));
            return fragment;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            school = this.GetArgumentFromBundle<SchoolDto>("school");

            // The adapter starts with no sections and is created once per instance. The lambda
            // gives it listVwSchedule lazily, because that field is only set later in
            // InitializeView.
            if (adapter == null)
            {
                adapter = new CustomHeaderObjectCellListViewAdapter<GameDto, CalendarCell>(Activity, new List<TableViewSection<GameDto>>(), () => { return listVwSchedule; }, Resource.Layout.TextView);
            }
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // view must be assigned before InitializeView, which looks up every control from it.
            this.view = GetView(container, Resource.Layout.SchoolCalendarFragment);
            base.OnCreateView(inflater, container, savedInstanceState);

            InitializeView();

            return view;
        }

        private void MonthSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            FilterCalendar(monthViewModels[e.Position]);
        }

        /// <summary>
        /// A null month or Number 0 shows all games. Otherwise it keeps games whose month matches
        /// in any year; for example, Number 3 keeps every March game. The sections are then rebuilt
        /// and the list is redrawn.
        /// </summary>
        private void FilterCalendar(MonthViewModel month)
        {
            if (month == null || month.Number == 0)
            {
                filteredGames = games;
            }
            else
            {
                filteredGames = games.Where(x => x.DateTime.Month == month.Number).ToList();
            }

            var sections = calendarService.CreateMonthlySections(filteredGames);
            adapter.SetSections(sections);
            adapter.NotifyDataSetChanged();
        }

        public override void OnResume()
        {
            base.OnResume();

            // Handlers are attached on each resume and detached in OnPause, so a pause/resume
            // cycle never leaves two copies attached.
            vwAdd.Click += PlusButtonClicked;
            txtAdd.Click += PlusButtonClicked;
            btnAdd.Click += CalendarButtonClicked;
            txtSelectAll.Click += SelectAllButtonClicked;
            imgCheckbox.Click += SelectAllButtonClicked;
            spinnerMonth.ItemSelected += MonthSelected;
            listVwSchedule.ItemClick += GameSelected;

            GetInitialData();

            // While resumed, favorite taps published through Messenger are forwarded to
            // GameFavoriteTapped; OnPause drops the subscription.
            gamesFavoriteSubscription = Messenger.Subscribe<GameFavoriteTappedMessage>(this, x =>
            {
                GameFavoriteTapped(x.ApiGameId, x.IsFavorited, null);
            });

            // Clears the static handoff to GameDetailsActivity after returning from it.
            NullStaticMembersInChildrenActivities();

            // Favorite changes made while this fragment was not visible are queued in App and
            // applied here.
            if (App.ShouldReloadScheduleTable)
            {
                ReloadTable();
            }
        }

        public override void OnPause()
        {
            base.OnPause();

            vwAdd.Click -= PlusButtonClicked;
            txtAdd.Click -= PlusButtonClicked;
            btnAdd.Click -= CalendarButtonClicked;
            txtSelectAll.Click -= SelectAllButtonClicked;
            imgCheckbox.Click -= SelectAllButtonClicked;
            spinnerMonth.ItemSelected -= MonthSelected;
            listVwSchedule.ItemClick -= GameSelected;

            if (gamesFavoriteSubscription != null)
            {
                Messenger.Unsubscribe(gamesFavoriteSubscription);
            }
        }

        private void InitializeView()
        {
            listVwSchedule = view.FindViewById<ListView>(Resource.Id.SchoolCalendar_Vw_List);
            txtMessage = view.FindViewById<TextView>(Resource.Id.SchoolCalendar_Txt_Message);
            txtMessage.Visibility = ViewStates.Gone;

            //Add Header View
            var headerView = Activity.LayoutInflater.Inflate(Resource.Layout.CalendarMonthHeaderView, null);
            vwAdd = headerView.FindViewById<RelativeLayout>(Resource.Id.Cal_Add);
            txtPlus = headerView.FindViewById<TextView>(Resource.Id.Cal_Txt_Plus);
            txtAdd = headerView.FindViewById<TextView>(Resource.Id.Cal_Txt_Add);
            btnAdd = headerView.FindViewById<Button>(Resource.Id.Cal_Btn_Add);
            txtSelectAll = headerView.FindViewById<TextView>(Resource.Id.Cal_Txt_SelectAll);
            imgCheckbox = headerView.FindViewById<ImageView>(Resource.Id.Cal_Img_SelectAll);
            spinnerMonth = headerView.FindViewById<Spinner>(Resource.Id.Cal_Spinner_Months);

            monthAdapter = new ObjectCellListViewAdapter<MonthViewModel, MonthPickerCell>(Activity, monthViewModels);
            spinnerMonth.Adapter = monthAdapter;

            // The header with the add controls and month spinner scrolls as the first row of the
            // schedule list.
            listVwSchedule.AddHeaderView(headerView);
            listVwSchedule.Adapter = adapter;
            UpdateUI();
        }

        private void GameSelected(object sender, AdapterView.ItemClickEventArgs e)
        {
            var gameDto = adapter[e.Position];
            // Rows for which the adapter yields no game are ignored.
            if (gameDto != null)
            {
                // GameDetailsActivity reads the game from static fields, so they are set before
                // the launch. Standing is cleared so a value from an earlier launch is not carried
                // over.
                GameDetailsActivity.Game = gameDto;
                GameDetailsActivity.Standing = null;
                this.LaunchIntent<GameDetailsActivity>();
            }
        }

        private void NullStaticMembersInChildrenActivities()
        {
            GameDetailsActivity.Game = null;
            GameDetailsActivity.Standing = null;
        }

        /// <summary>
        /// Copies IsFavorited from each queued message onto the matching loaded game and skips
        /// messages for games that are not loaded. SingleOrDefault throws if two loaded games share
        /// an ApiId. Sections are not rebuilt; only a redraw is requested. Clearing the flag and
        /// the queue keeps the same changes from being applied again on the next resume.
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
            App.ShouldReloadScheduleTable = false;
            App.GamesToRefresh.Clear();
        }

        /// <summary>
        /// Replaces games from the API and resets the filter to all games. If the result has no
        /// sections, the list is hidden and the message is shown. Sections go to the adapter only
        /// after the loading indicator is dismissed, and only when there is at least one game.
        /// </summary>
        protected override async void RefreshData()
        {
            Progress.ShowLoading(Activity);

            await HttpMediator.Request(
                new GetSchoolCalendarFromApiQuery { ApiSchoolId = school.ApiId, UserId = App.User.Id },
                (List<GameDto> response) =>
                {
                    games = response;
                    filteredGames = games;

                    var sections =
                        calendarService.CreateMonthlySections(filteredGames);
                    if (sections.Any() == false)
                    {
                        listVwSchedule.Visibility = ViewStates.Gone;
                        txtMessage.Visibility = ViewStates.Visible;
                    }
                });

            Progress.Dismiss(Activity);

            // filteredGames can still be null here if no response was handled and no filter has
            // run.
            if (filteredGames != null && filteredGames.Any())
            {
                var sections = calendarService.CreateMonthlySections(filteredGames);
                adapter.SetSections(sections);
                adapter.NotifyDataSetChanged();
            }
        }

        /// <summary>
        /// Toggles add mode. The header is updated first, then every game in games, not just the
        /// visible month, enters or leaves calendar mode.
        /// </summary>
        private void PlusButtonClicked(object sender, EventArgs e)
        {
            IsInAddMode = !IsInAddMode;

            UpdateUI();

            if (IsInAddMode)
            {
                EnterCalendarMode();
            }
            else
            {
                ExitCalendarMode();
            }
        }

        /// <summary>
        /// Order matters: AddEventsToCalendar must read the selection flags before ExitCalendarMode
        /// and CalendarSelectAll(false) clear them. The dialog receives its own list of the
        /// selected games.
        /// </summary>
        private void CalendarButtonClicked(object sender, EventArgs e)
        {
            IsInAddMode = false;
            IsSelectAllChecked = false;
            UpdateUI();
            AddEventsToCalendar();
            ExitCalendarMode();
            CalendarSelectAll(false);
        }

        /// <summary>
        /// Select-all applies to every loaded game, including games hidden by the month filter.
        /// </summary>
        private void SelectAllButtonClicked(object sender, EventArgs e)
        {
            IsSelectAllChecked = !IsSelectAllChecked;
            UpdateUI();
            CalendarSelectAll(IsSelectAllChecked);
        }

        /// <summary>
        /// Switches the header between normal mode (plus sign and add text) and add mode (X, add
        /// button and select-all controls). The checkbox image follows IsSelectAllChecked in both
        /// modes.
        /// </summary>
        private void UpdateUI()
        {
            if (IsInAddMode)
            {
                txtPlus.Text = "X";
                txtAdd.Visibility = ViewStates.Gone;
                btnAdd.Visibility = ViewStates.Visible;
                txtSelectAll.Visibility = ViewStates.Visible;
                imgCheckbox.Visibility = ViewStates.Visible;
            }
            else
            {
                txtPlus.Text = "+";
                txtAdd.Visibility = ViewStates.Visible;
                btnAdd.Visibility = ViewStates.Gone;
                txtSelectAll.Visibility = ViewStates.Gone;
                imgCheckbox.Visibility = ViewStates.Gone;
            }

            imgCheckbox.SetSelectAllImage(IsSelectAllChecked);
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

        /// <summary>
        /// Opens the account dialog only when at least one game is selected; otherwise nothing
        /// happens.
        /// </summary>
        private void AddEventsToCalendar()
        {
            if (games.Any(x => x.IsSelectedForCalendar))
            {
                var dialog = new CalendarAccountDialog(Activity, games.Where(x => x.IsSelectedForCalendar).ToList());
                ShowModal(dialog);
            }
        }
    }
}
