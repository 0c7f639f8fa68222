/*
 * Lets a user change one game's date, time, location and bus time, or postpone or reschedule it,
 * then sends the change as an HTTP command and shares a status message. OnCreate reads the game
 * and team id from the intent extras, asks AdEditEventService for the original bus time, finds the
 * views and prefills the selections. The pickers write into the Selected fields. The static
 * Facilities list is lent to AdFacilitySelectActivity by reference, so the selection flags set
 * there are read back in OnResume. Save, Reschedule and Postpone each ask for confirmation first,
 * then build a command from the service, execute it, flag the schedule for refresh and close on
 * success.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using BetterPickers.CalendarDatePickers;
using BetterPickers.TimePickers;
using Torvevik.Core.Common.Commands;
using Torvevik.Core.Mobile.Droid.UI.ListViewAdapters;
using VALDATRO.Mobile.Apps.Common;
using VALDATRO.Mobile.Apps.Common.Services;
using VALDATRO.Mobile.Apps.Common.UI;
using VALDATRO.Mobile.Common;
using VALDATRO.Mobile.Common.Features.Ad;
using VALDATRO.Mobile.Common.Features.Facilities;
using VALDATRO.Mobile.Common.Features.Games;
using VALDATRO.Mobile.Common.Features.Notifications;
using VALDATRO.Mobile.Common.Helpers;
using VALDATRO.Mobile.Droid.Activities;
using VALDATRO.Mobile.Droid.Cells;
using VALDATRO.Mobile.Droid.Common;
using VALDATRO.Mobile.Droid.IntentBundles;
using VALDATRO.Mobile.Droid.UI;
using DroidAlert = Android.App.Dialog;

namespace VALDATRO.Mobile.Droid.Ad
{
    [Activity(Label = "Edit Event", ScreenOrientation = ScreenOrientation.Portrait)]
    public class AdEditEventActivity : BaseToolbarActivity
    {
        TextView txtDateTitle;
        TextView txtTimeTitle;
        TextView txtLocTitle;
        TextView txtBusTitle;
        Button btnDate;
        Button btnTime;
        Button btnBus;
        Button btnLoc;
        Button btnSave;
        Button btnPostpone;
        Button btnReschedule;
        Button btnCancel;
        CheckBox checkboxTwitter;
        /// <summary>
        /// Date and time are held apart: SelectedDate supplies the calendar day and SelectedTime
        /// the hour and minute, and both are passed to the service side by side.
        /// </summary>
        DateTime? SelectedDate = null;
        DateTime? SelectedTime = null;
        FacilityDto SelectedFacility = null;
        DateTime? SelectedBusTime = null;
        /// <summary>
        /// DateTime.MinValue marks a game without a bus time; PrefillValues and the bus-change
        /// check in EditEvent both test against it.
        /// </summary>
        DateTime originalBusTime = DateTime.MinValue;
        private readonly AdEditEventService eventService;
        GameDto game;
        ObjectCellListViewAdapter<FacilityDto, FacilityPickerCell> locAdapter;

        /// <summary>
        /// Must be assigned before the activity starts, because PrefillValues and
        /// UpdateFacilityDisplay read it without a null check. The same list instance is lent to
        /// AdFacilitySelectActivity, and this activity reads back the IsSelected changes made
        /// there.
        /// </summary>
        public static List<FacilityDto> Facilities { get; set; }

        public AdEditEventActivity() : base(Resource.Layout.activity_edit_event)
        {
            // Resolved in the constructor so the service is ready before OnCreate asks it for the
            // original bus time.
            eventService = IoC.Container.GetInstance<AdEditEventService>();
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            ToolbarTitle.Text = "Edit Event";

            var intentBundle = GetIntentExtras<EditEventIntentBundle>();
            var teamId = intentBundle.ContextApiTeamId;
            game = intentBundle.Game;

            // Read once and kept for the whole screen; the edit and reschedule commands receive
            // both this value and SelectedBusTime.
            originalBusTime = eventService.GetOriginalBusTime(game, teamId);

            // The views must be found before PrefillValues writes to the button texts.
            InitializeView();
            PrefillValues();
        }

        void InitializeView()
        {
            // Header Titles
            txtDateTitle = FindViewById<TextView>(Resource.Id.eventDateTitle);
            txtTimeTitle = FindViewById<TextView>(Resource.Id.eventTimeTitle);
            txtLocTitle = FindViewById<TextView>(Resource.Id.eventLocTitle);
            txtBusTitle = FindViewById<TextView>(Resource.Id.eventBusTitle);

            // Cells
            btnDate = FindViewById<Button>(Resource.Id.btnEventDate);
            btnTime = FindViewById<Button>(Resource.Id.btnEventTime);
            btnBus = FindViewById<Button>(Resource.Id.btnEventBus);
            btnLoc = FindViewById<Button>(Resource.Id.btnEventLocation);

            btnSave = FindViewById<Button>(Resource.Id.btnEventSave);
            btnPostpone = FindViewById<Button>(Resource.Id.btnEventPostpone);
            btnReschedule = FindViewById<Button>(Resource.Id.btnEventReschedule);
            btnCancel = FindViewById<Button>(Resource.Id.btnEventCancel);
            checkboxTwitter = FindViewById<CheckBox>(Resource.Id.checkboxTwitter);

            // A postponed game can only be rescheduled, so Save and Postpone are hidden and
            // Reschedule is shown; any other game gets the reverse. Cancel stays visible in both
            // cases.
            btnSave.Visibility = (game.IsPostponed) ? ViewStates.Gone : ViewStates.Visible;
            btnPostpone.Visibility = (game.IsPostponed) ? ViewStates.Gone : ViewStates.Visible;
            btnReschedule.Visibility = (game.IsPostponed) ? ViewStates.Visible : ViewStates.Gone;

            SetCustomFonts(CustomFonts.OpenSans, btnDate, btnTime, btnBus, btnLoc, btnSave, btnPostpone, btnReschedule, btnCancel, checkboxTwitter, txtDateTitle, txtTimeTitle, txtLocTitle, txtBusTitle);
        }

        private void PrefillValues()
        {
            // DateTime.MinValue means the game has no scheduled date, so date and time stay unset
            // and their buttons keep the layout text.
            if (game.DateTime != DateTime.MinValue)
            {
                SelectedDate = game.DateTime;
                btnDate.Text = StringFormatHelper.FormatDateString(SelectedDate.Value);

                // Both selections start from the same game DateTime; the date button shows its
                // date part and the time button its time part.
                SelectedTime = game.DateTime;
                btnTime.Text = StringFormatHelper.FormatTimeStringLower(SelectedTime.Value);
            }

            // Only display the facility as selected if the facility comes preset and matches our list of facilities from the server
            // It won't match if it's TBD
            if (game.Facility != null)
            {
                // Facilities are matched by Name, not by id, and the first match wins.
                SelectedFacility = Facilities.FirstOrDefault(x => x.Name == game.Facility.Name);
                if (SelectedFacility != null)
                {
                    SelectedFacility.IsSelected = true; // I'm not sure why the facility reference needs to hold on to the `IsSelected` value, but everything breaks if it doesn't
                    // After this the game points at the list's own instance, whose IsSelected flag
                    // the rest of the screen reads.
                    game.Facility = SelectedFacility;
                }
            }

            if (originalBusTime != DateTime.MinValue)
            {
                SelectedBusTime = originalBusTime;
                btnBus.Text = StringFormatHelper.FormatTimeStringLower(SelectedBusTime.Value);
            }
        }

        protected override void OnResume()
        {
            base.OnResume();
            // Handlers are attached here and detached in OnPause, so each resume adds one
            // subscription per control and no more.
            btnDate.Click += DateClicked;
            btnTime.Click += TimeClicked;
            btnBus.Click += BusClicked;
            btnLoc.Click += LocationClicked;
            btnSave.Click += EditEventClicked;
            btnPostpone.Click += PostponeEventClicked;
            btnReschedule.Click += RescheduleEventClicked;
            btnCancel.Click += CancelClicked;
            checkboxTwitter.CheckedChange += TwitterCheckboxChanged;

            // Runs on every resume, including the return from AdFacilitySelectActivity, so the
            // child's static list is released once control is back here.
            NullStaticMembersInChildrenActivities();

            // Re-reads the IsSelected flags, which the facility picker may have changed on the
            // shared list objects.
            UpdateFacilityDisplay();
        }

        protected override void OnPause()
        {
            base.OnPause();
            btnDate.Click -= DateClicked;
            btnTime.Click -= TimeClicked;
            btnBus.Click -= BusClicked;
            btnLoc.Click -= LocationClicked;
            btnSave.Click -= EditEventClicked;
            btnPostpone.Click -= PostponeEventClicked;
            btnReschedule.Click -= RescheduleEventClicked;
            btnCancel.Click -= CancelClicked;
            checkboxTwitter.CheckedChange -= TwitterCheckboxChanged;
        }

        private void NullStaticMembersInChildrenActivities()
        {
            AdFacilitySelectActivity.Facilities = null;
        }

        private void UpdateFacilityDisplay()
        {
            // With no flagged facility the selection is cleared and the button shows the
            // placeholder text.
            if (!Facilities.Any(x => x.IsSelected))
            {
                SelectedFacility = null;
                btnLoc.Text = "Location";
                return;
            }

            // Single expects exactly one flagged facility and throws if two or more are flagged,
            // so the picker must keep at most one selected.
            SelectedFacility = Facilities.Single(x => x.IsSelected);
            btnLoc.Text = SelectedFacility.Name;
        }

        void LocationClicked(object sender, EventArgs e)
        {
            // The child gets this same list reference, which is how its selection becomes visible
            // here.
            AdFacilitySelectActivity.Facilities = Facilities;
            LaunchIntent<AdFacilitySelectActivity>();
        }

        void DateClicked(object sender, EventArgs e)
        {
            // The picker opens on the current selection, or on today's date when none is set.
            int year = (SelectedDate.HasValue) ? SelectedDate.Value.Year : DateTime.Now.Year;
            int month = (SelectedDate.HasValue) ? SelectedDate.Value.GetJavaMonth() : DateTime.Now.GetJavaMonth();
            int day = (SelectedDate.HasValue) ? SelectedDate.Value.Day : DateTime.Now.Day;

            CalendarDatePickerDialog datePicker = CalendarDatePickerDialog.NewInstance(null, year, month, day);
            datePicker.DateSet += (dateSetSender, args) =>
            {
                // Example: in March of year Y the month is below 7, so the window starts on July 1
                // of Y−1; in September of Y it starts on July 1 of Y.
                var firstAllowedDate = new DateTime(DateTime.Now.Year - (DateTime.Now.Month >= 7 ? 0 : 1), 7, 1); // if we're past July (the new calendar year), then this is this year. if not, it's last year.
                var lastAllowedDate = firstAllowedDate.AddYears(1).AddSeconds(-1); // 1 second short of 1 year later

                var datePickerDate = args.P1.BecauseJava(args.P2, args.P3); // Dumb Java... ugh! - http://stackoverflow.com/questions/344380/why-is-january-month-0-in-java-calendar

                // The upper bound is exclusive and sits one second before the next July 1. A
                // picked date at midnight on June 30 still passes, while July 1 of the following
                // year is rejected and SelectedDate keeps its earlier value.
                if (datePickerDate >= firstAllowedDate && datePickerDate < lastAllowedDate)
                {
                    SelectedDate = datePickerDate;
                    btnDate.Text = StringFormatHelper.FormatDateString(SelectedDate.Value);
                }
                else
                {
                    AlertView.Show("Oops", "Game dates must be within the current academic year.", "OK");
                }
            };
            datePicker.Show(SupportFragmentManager, "eventDatePicker");
        }

        void TimeClicked(object sender, EventArgs e)
        {
            // useDarkTheme is the constant true, so the dark BetterPickers style is always used.
            const bool useDarkTheme = true;
            const int darkTheme = Resource.Style.BetterPickersDialogFragment;
            const int lightTheme = Resource.Style.BetterPickersDialogFragment_Light;
            var style = useDarkTheme ? darkTheme : lightTheme;

            var timePicker = new TimePickerBuilder()
                .SetFragmentManager(SupportFragmentManager)
                .SetStyleResId(style);
            timePicker.AddTimePickerDialogHandler((reference, hourOfDay, minute) =>
            {
                // The date part is simply today's; the game's day is tracked separately in
                // SelectedDate, and only the chosen hour and minute matter here.
                SelectedTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, hourOfDay, minute, 0);
                btnTime.Text = StringFormatHelper.FormatTimeStringLower(SelectedTime.Value);
            });
            timePicker.Show();
        }

        void BusClicked(object sender, EventArgs e)
        {
            const bool useDarkTheme = true;
            const int darkTheme = Resource.Style.BetterPickersDialogFragment;
            const int lightTheme = Resource.Style.BetterPickersDialogFragment_Light;
            var style = useDarkTheme ? darkTheme : lightTheme;

            var timePicker = new TimePickerBuilder()
                .SetFragmentManager(SupportFragmentManager)
                .SetStyleResId(style);
            timePicker.AddTimePickerDialogHandler((reference, hourOfDay, minute) =>
            {
                // Built the same way as the game time: today's date with the chosen hour and
                // minute. A pick here is what lets EditEvent report a bus change.
                SelectedBusTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, hourOfDay, minute, 0);
                btnBus.Text = StringFormatHelper.FormatTimeStringLower(SelectedBusTime.Value);
            });
            timePicker.Show();
        }

        void EditEventClicked(object sender, EventArgs e)
        {
            // When validation fails nothing is sent and no confirmation dialog opens.
            if (!eventService.IsValid(SelectedDate, SelectedTime, SelectedFacility))
            {
                return;
            }
            var submitTitle = eventService.SubmitPromptTitle;
            var submitMessage = eventService.SubmitEditPrompt;

            // The async callback runs the edit only after the user confirms in the OK/Cancel
            // dialog.
            var dialogView = AlertBuilder.CreateAlertView(this, submitTitle, submitMessage, AlertResponseType.OkCancel, async () => {
                await EditEvent();
            });
            dialogView.Show();
        }

        void RescheduleEventClicked(object sender, EventArgs e)
        {
            // Rescheduling goes through the same date, time and location check as a plain edit.
            if (!eventService.IsValid(SelectedDate, SelectedTime, SelectedFacility))
            {
                return;
            }

            var submitTitle = eventService.SubmitPromptTitle;
            var submitMessage = eventService.SubmitReschedulePrompt;

            var dialogView = AlertBuilder.CreateAlertView(this, submitTitle, submitMessage, AlertResponseType.OkCancel, async () => {
                await RescheduleEvent();
            });
            dialogView.Show();
        }

        void PostponeEventClicked(object sender, EventArgs e)
        {
            // Postponing sends only the game, so no field check runs before the confirmation
            // dialog.
            var submitTitle = eventService.SubmitPromptTitle;
            var submitMessage = eventService.SubmitPostponePrompt;

            var dialogView = AlertBuilder.CreateAlertView(this, submitTitle, submitMessage, AlertResponseType.OkCancel, async () => {
                await PostponeEvent();
            });
            dialogView.Show();
        }

        void TwitterCheckboxChanged(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            ToggleTwitter();
        }

        async Task EditEvent()
        {
            // The loading indicator is dismissed only after the awaited request returns, which is
            // after the callback has already called Finish on success.
            Progress.ShowLoading(this);

            // SelectedFacility is dereferenced for its ApiId here, so a facility must be selected
            // by the time the user confirms.
            var gameEvent = eventService.GetEditEventCommand(game, SelectedDate, SelectedTime, SelectedFacility.ApiId, SelectedBusTime, originalBusTime);

            // The bus time has changed only when one is selected and it differs from the original.
            var busTimeHasChanged = SelectedBusTime.HasValue && SelectedBusTime.Value != originalBusTime;
            // Example: a game with no bus (original MinValue) and a picked bus time gives true.
            // Leaving the bus untouched keeps SelectedBusTime equal to the original, or null, and
            // gives false. The message is built from the current selections before the request is
            // sent.
            var shareMessage = GetSocialShareMessage(GameStatus.Edited, includeBusMessage: busTimeHasChanged);

            // The callback handles every response. It flags the schedule for refresh first, then
            // logs out if authentication failed, or closes on success, or shows the server's
            // message and keeps the form open on failure.
            await HttpMediator.Execute<AuthenticatedResponse>(gameEvent, (onSuccessResponse) =>
            {
                // Call property actions like this b/c we don't want to do final app redirect rendering in these callbacks
                App.ShouldRefreshAdSchedule = true;

                if (!onSuccessResponse.Authenticated)
                {
                    ForceLogout();
                    return;
                }
                if (onSuccessResponse.Success)
                {
                    ShareToSocialMedia("Edited Event", shareMessage);
                    Toast.MakeText(this, eventService.SuccessEditMessage, ToastLength.Long).Show();
                    Finish();
                }
                else
                {
                    AlertView.Show(eventService.ErrorTitle, onSuccessResponse.Message, "OK");
                }
            });

            Progress.Dismiss(this);
        }

        async Task RescheduleEvent()
        {
            Progress.ShowLoading(this);

            // Same flow as EditEvent, but the share message never includes the bus time.
            var gameEvent = eventService.GetRescheduleEventCommand(game, SelectedDate, SelectedTime, SelectedFacility.ApiId, SelectedBusTime, originalBusTime);
            var shareMessage = GetSocialShareMessage(GameStatus.Rescheduled);

            await HttpMediator.Execute<AuthenticatedResponse>(gameEvent, (onSuccessResponse) =>
            {
                // Call property actions like this b/c we don't want to do final app redirect rendering in these callbacks
                App.ShouldRefreshAdSchedule = true;

                if (!onSuccessResponse.Authenticated)
                {
                    ForceLogout();
                    return;
                }
                if (onSuccessResponse.Success)
                {
                    ShareToSocialMedia("Rescheduled Event", shareMessage);
                    Toast.MakeText(this, eventService.SuccessRescheduleMessage, ToastLength.Long).Show();
                    Finish();
                }
                else
                {
                    AlertView.Show(eventService.ErrorTitle, onSuccessResponse.Message, "OK");
                }
            });

            Progress.Dismiss(this);
        }

        async Task PostponeEvent()
        {
            Progress.ShowLoading(this);

            // The command carries only the game; the date, time, facility and bus selections are
            // not part of it.
            var gameEvent = eventService.GetPostponeEventCommand(game);
            // The share message still uses the currently selected date and time.
            var shareMessage = GetSocialShareMessage(GameStatus.Postponed);

            await HttpMediator.Execute<AuthenticatedResponse>(gameEvent, (onSuccessResponse) =>
            {
                // Call property actions like this b/c we don't want to do final app redirect rendering in these callbacks
                App.ShouldRefreshAdSchedule = true;

                if (!onSuccessResponse.Authenticated)
                {
                    ForceLogout();
                    return;
                }
                if (onSuccessResponse.Success)
                {
                    ShareToSocialMedia("Postponed Event", shareMessage);
                    Toast.MakeText(this, eventService.SuccessPostponeMessage, ToastLength.Long).Show();
                    Finish();
                }
                else
                {
                    AlertView.Show(eventService.ErrorTitle, onSuccessResponse.Message, "OK");
                }
            });

            Progress.Dismiss(this);
        }

        string GetSocialShareMessage(GameStatus status, bool includeBusMessage = false)
        {
            if (!includeBusMessage)
            {
                // Any unset selection reaches the message builder as DateTime.MinValue through
                // GetValueOrDefault.
                return NotificationMessageBuilder.BuildStatusChangeMessage(status, game.TeamTypeName, game.HomeSchool, game.AwaySchool, SelectedDate.GetValueOrDefault(), SelectedTime.GetValueOrDefault());
            }
            // Used only when EditEvent detects a bus change; the extra argument is the selected
            // bus time.
            return NotificationMessageBuilder.BuildStatusAndBusChangeMessage(status, game.TeamTypeName, game.HomeSchool, game.AwaySchool, SelectedDate.GetValueOrDefault(), SelectedTime.GetValueOrDefault(), SelectedBusTime.GetValueOrDefault());
        }

        void CancelClicked(object sender, EventArgs e)
        {
            // Closes without sending anything, because every change stays in the Selected fields
            // until a command is confirmed.
            Finish();
        }
    }
}
