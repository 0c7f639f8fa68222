/*
 * Lets the user edit the recap text of a game and post it to the server. OnCreate reads the
 * GameDto from the intent extras, finds the views and prefills the editor, and OnResume and
 * OnPause attach and detach the two button handlers. Save first asks for confirmation; only a Yes
 * runs EditRecap, which builds an EditRecapCommand from the typed text and the stored credentials
 * and sends it through HttpMediator. The result then logs the user out, closes the screen with a
 * toast, or shows an error and keeps the screen open. Cancel closes without posting.
 */
using System;
using System.Threading.Tasks;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using VALDATRO.Mobile.Apps.Common;
using VALDATRO.Mobile.Apps.Common.Services;
using VALDATRO.Mobile.Apps.Common.UI;
using VALDATRO.Mobile.Common.Features.Ad;
using VALDATRO.Mobile.Common.Features.Games;
using VALDATRO.Mobile.Droid.Activities;
using VALDATRO.Mobile.Droid.Extensions;
using VALDATRO.Mobile.Droid.UI;

namespace VALDATRO.Mobile.Droid.Ad
{
    [Activity(Label = "Edit Recap", WindowSoftInputMode = SoftInput.AdjustResize, ScreenOrientation = ScreenOrientation.Portrait)]
    public class AdEditRecapActivity : BaseToolbarActivity
    {
        GameDto game;
        EditText editTxtRecap;
        Button btnSave;
        Button btnCancel;

        /// <summary>
        /// Resolved once from the IoC container; it supplies the recap sanitizing and the
        /// confirmation title and message.
        /// </summary>
        readonly RecapService service;

        public AdEditRecapActivity() : base(Resource.Layout.activity_ad_edit_recap)
        {
            service = IoC.Container.GetInstance<RecapService>();
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            ToolbarTitle.Text = "Edit Recap";
            // The game must be placed in the intent extras before launch, because PrefillValues
            // and EditRecap both read it without a null check.
            game = this.GetIntentExtras<GameDto>();
            InitializeView();
        }

        protected void InitializeView()
        {
            editTxtRecap = FindViewById<EditText>(Resource.Id.editTxtRecap);
            btnSave = FindViewById<Button>(Resource.Id.btnSave);
            btnCancel = FindViewById<Button>(Resource.Id.btnCancel);
            // Must run after the FindViewById calls above because it writes into editTxtRecap.
            PrefillValues();
            SetCustomFonts(CustomFonts.OpenSans, btnSave, btnCancel, editTxtRecap);
        }

        protected override void OnResume()
        {
            base.OnResume();
            btnCancel.Click += CancelClicked;
            btnSave.Click += SaveClicked;
        }

        protected override void OnPause()
        {
            base.OnPause();
            btnCancel.Click -= CancelClicked;
            btnSave.Click -= SaveClicked;
        }

        void PrefillValues()
        {
            // An empty or null recap leaves the field blank; an existing one is passed through the
            // service before display.
            if (!string.IsNullOrEmpty(game.Recap))
            {
                editTxtRecap.Text = service.SanitizeRecap(game.Recap);
            }
        }

        void SaveClicked(object sender, EventArgs e)
        {
            // The post happens only after the user confirms Yes.
            AlertBuilder.CreateAlertView(this, service.ConfirmTitle, service.ConfirmMessage,
                AlertResponseType.YesNo, async () =>
                {
                    await EditRecap();
                }).Show();
        }

        async Task EditRecap()
        {
            Progress.ShowLoading(this);

            // The text sent is whatever the field holds when Yes is tapped, so an untouched recap
            // is posted in its sanitized form rather than as the original game.Recap.
            var command = new EditRecapCommand
            {
                ApiGameId = game.ApiId,
                Recap = editTxtRecap.Text,
                Username = UserProvider.Username,
                Password = UserProvider.Password
            };

            await HttpMediator.Execute(command, x =>
            {
                // Set before the checks so the schedule reloads whatever the outcome, even after a
                // logout.
                App.ShouldRefreshAdSchedule = true;

                if (!x.Authenticated)
                {
                    // Failed credentials end the session instead of showing the server message.
                    ForceLogout();
                    return;
                }

                if (x.Success)
                {
                    Toast.MakeText(this, "The game recap has been posted.", ToastLength.Long).Show();
                    Finish();
                }
                else
                {
                    // On failure the screen stays open with the typed text intact, so Save can be
                    // tried again.
                    AlertView.Show("Error", x.Message, "OK");
                }

            });
            // Runs after Execute completes, so the spinner is dismissed on every path, including
            // after Finish or logout.
            Progress.Dismiss(this);
        }

        void CancelClicked(object sender, EventArgs e)
        {
            Finish();
        }
    }
}
