/*
 * Dialog that lists calendar accounts from a CalendarHelper built on the given activity. When one
 * is tapped, it inserts the games into that calendar, shows a completion alert and closes itself.
 * The item click handler is attached in OnResume and removed in both OnPause and OnDismiss.
 */
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using static VALDATRO.Mobile.Apps.Common.IoC;
using VALDATRO.Mobile.Apps.Common.Services;
using VALDATRO.Mobile.Common.Features.Games;
using VALDATRO.Mobile.Droid.Common;
using System.Collections.Generic;
using System.Linq;

namespace VALDATRO.Mobile.Droid.Dialogs
{
    public class CalendarAccountDialog : BaseDialogFragment
    {
        private ListView listVw;
        private readonly Activity activity;
        private readonly List<GameDto> games;
        private readonly CalendarHelper calendarHelper;
        private readonly AddToCalendarService addToCalendarService;

        public CalendarAccountDialog(Activity activity, List<GameDto> games)
            : base()
        {
            this.games = games;
            this.activity = activity;
            calendarHelper = new CalendarHelper(activity);
            addToCalendarService = Container.GetInstance<AddToCalendarService>();
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            // Dialog already exists here because OnCreateDialog runs before OnCreateView.
            Dialog.SetTitle("Choose a Calendar");
            var view = GetView(container, Resource.Layout.dialog_calendar_account);
            // The base call is made only so Configure runs; its return value is dropped and the
            // inflated layout is returned instead.
            base.OnCreateView(inflater, container, savedInstanceState);
            InitializeView(view);
            return view;
        }

        private void InitializeView(View view)
        {
            listVw = view.FindViewById<ListView>(Resource.Id.itemListV);
            listVw.Adapter = calendarHelper.AccountAdapter;
        }

        public override void OnResume()
        {
            base.OnResume();
            // Added on each resume after the previous pause removed it, so taps trigger one insert
            // rather than several.
            listVw.ItemClick += AccountClicked;
        }

        public override void OnPause()
        {
            base.OnPause();
            UnbindEvents();
        }

        public override void OnDismiss(IDialogInterface dialog)
        {
            base.OnDismiss(dialog);
            UnbindEvents();
        }

        private void UnbindEvents()
        {
            // Removing a handler that is not attached does nothing in C#, so OnPause followed by
            // OnDismiss can both call this.
            listVw.ItemClick -= AccountClicked;
        }

        private void AccountClicked(object sender, AdapterView.ItemClickEventArgs e)
        {
            // The list position maps directly to a calendar id, so the adapter order must match
            // the helper's account order. Postponed games are left out, as the success text says.
            var calendarId = calendarHelper.GetCalendarIdAtIndex(e.Position);
            calendarHelper.InsertGames(calendarId, games.Where(x => !x.IsPostponed).ToList(), AddToCalendarSuccess);
        }

        private void AddToCalendarSuccess()
        {
            // Tests the full list, not the filtered one passed to InsertGames, so the warning
            // appears whenever any postponed game was skipped.
            if (games.Any(x => x.IsPostponed))
            {
                AlertView.Show("Complete", addToCalendarService.SuccessMessageWithPostponeWarning, "OK");
            }
            else
            {
                AlertView.Show("Complete", addToCalendarService.SuccessMessage, "OK");
            }
            // Runs from the insert callback, after the alert has been shown.
            Dismiss();
        }
    }
}
