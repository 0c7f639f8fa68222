/*
 * Reads the game from the intent and fills the two school names, the scores and the low-score-wins
 * box. When the infractions service says the game supports them, it also loads the infraction
 * types, the game's infractions and both rosters. The infraction buttons hand the shared lists to
 * AdEditInfractionsActivity through its static fields. Save checks the scores, asks for
 * confirmation with a prompt that depends on whether any live infractions exist, then sends one
 * command built from the score texts and both infraction lists. A refused login sends the user
 * back through ForceLogout.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using VALDATRO.Mobile.Apps.Common;
using VALDATRO.Mobile.Apps.Common.Services;
using VALDATRO.Mobile.Apps.Common.UI;
using VALDATRO.Mobile.Common;
using VALDATRO.Mobile.Common.Features.Ad;
using VALDATRO.Mobile.Common.Features.Games;
using VALDATRO.Mobile.Common.Features.Infractions;
using VALDATRO.Mobile.Common.Features.Teams;
using VALDATRO.Mobile.Droid.Activities;
using VALDATRO.Mobile.Droid.UI;

namespace VALDATRO.Mobile.Droid.Ad
{
    /// <summary>
    /// Posts a game's score, opened with its GameDto. Games that record infractions also send each
    /// team's infractions, edited in AdEditInfractionsActivity.
    /// </summary>
    [Activity(Label = "Edit Score", ScreenOrientation = ScreenOrientation.Portrait)]
    public class AdEditScoreActivity : BaseToolbarActivity
    {
        GameDto game;
        /// <summary>
        /// Decided once in OnCreate; it shows or hides the infraction buttons, gates the loading
        /// and picks the prompt wording.
        /// </summary>
        bool supportsInfractions;
        TextView txtHomeSchool;
        TextView txtAwaySchool;
        EditText editTxtHomeScore;
        EditText editTxtAwayScore;
        CheckBox checkboxLowScoreWins;
        Button btnHomeInfractions;
        Button btnAwayInfractions;
        Button btnSave;
        Button btnCancel;
        /// <summary>
        /// These start empty so that a game without infractions still hands empty lists to
        /// HandleMissingIds and to the command.
        /// </summary>
        List<InfractionTypeViewModel> infractionTypes = new List<InfractionTypeViewModel>();
        List<InfractionDto> homeInfractions = new List<InfractionDto>();
        List<InfractionDto> awayInfractions = new List<InfractionDto>();
        List<RosterItemDto> homeRoster = new List<RosterItemDto>();
        List<RosterItemDto> awayRoster = new List<RosterItemDto>();

        readonly AdEditScoreService service;
        readonly InfractionsService infractionService;

        public AdEditScoreActivity() : base(Resource.Layout.activity_ad_edit_score)
        {
            service = IoC.Container.GetInstance<AdEditScoreService>();
            infractionService = IoC.Container.GetInstance<InfractionsService>();
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            ToolbarTitle.Text = "Edit Score";
            game = GetIntentExtras<GameDto>();
            supportsInfractions = infractionService.SupportsInfractions(game);

            InitializeView();
            if (supportsInfractions)
            {
                LoadInfractions();
            }
        }

        void InitializeView()
        {
            txtHomeSchool = FindViewById<TextView>(Resource.Id.txtHomeSchool);
            txtAwaySchool = FindViewById<TextView>(Resource.Id.txtAwaySchool);
            editTxtHomeScore = FindViewById<EditText>(Resource.Id.editTxtHomeScore);
            editTxtAwayScore = FindViewById<EditText>(Resource.Id.editTxtAwayScore);
            checkboxLowScoreWins = FindViewById<CheckBox>(Resource.Id.checkboxLowScoreWins);
            btnHomeInfractions = FindViewById<Button>(Resource.Id.btnHomeInfractions);
            btnAwayInfractions = FindViewById<Button>(Resource.Id.btnAwayInfractions);
            btnSave = FindViewById<Button>(Resource.Id.btnSave);
            btnCancel = FindViewById<Button>(Resource.Id.btnCancel);

            txtHomeSchool.Text = game.HomeSchool;
            txtAwaySchool.Text = game.AwaySchool;
            // The invariant culture shows a decimal score such as 2.5 with a point whatever the
            // device's locale; a null score leaves the text null.
            editTxtHomeScore.Text = game.HomeScoreDecimal?.ToString(CultureInfo.InvariantCulture);
            editTxtAwayScore.Text = game.AwayScoreDecimal?.ToString(CultureInfo.InvariantCulture);
            checkboxLowScoreWins.Checked = game.LowScoreWins;
            // Gone rather than Invisible, so the hidden buttons take no space in the layout.
            btnHomeInfractions.Visibility = supportsInfractions ? ViewStates.Visible : ViewStates.Gone;
            btnAwayInfractions.Visibility = supportsInfractions ? ViewStates.Visible : ViewStates.Gone;

            SetCustomFonts(CustomFonts.OpenSans, txtHomeSchool, txtAwaySchool, editTxtHomeScore, editTxtAwayScore, checkboxLowScoreWins, btnHomeInfractions, btnAwayInfractions, btnSave, btnCancel);
        }

        protected override void OnResume()
        {
            base.OnResume();
            // Attached in OnResume and detached in OnPause, so each resume adds every handler once
            // and clicks only reach the screen while it is in front.
            btnHomeInfractions.Click += HomeInfractionsClicked;
            btnAwayInfractions.Click += AwayInfractionsClicked;
            btnSave.Click += SaveClicked;
            btnCancel.Click += CancelClicked;
        }

        protected override void OnPause()
        {
            base.OnPause();
            btnHomeInfractions.Click -= HomeInfractionsClicked;
            btnAwayInfractions.Click -= AwayInfractionsClicked;
            btnSave.Click -= SaveClicked;
            btnCancel.Click -= CancelClicked;
        }

        /// <summary>
        /// The infraction types, the game's recorded infractions split by team, and both rosters.
        /// </summary>
        async void LoadInfractions()
        {
            Progress.ShowLoading(this);

            // If the callback does not run, this stays true and the remaining requests still go
            // out.
            var authenticated = true;
            await HttpMediator.Request(new GetInfractionTypesFromApiQuery { Username = UserProvider.Username, Password = UserProvider.Password }, x =>
            {
                authenticated = x.Authenticated;
                if (authenticated)
                {
                    infractionTypes = x.Data.Select(y => y.ToViewModel()).ToList();
                }
            });

            // Only the infraction types query carries the credentials, so it alone decides the
            // logout; the spinner is dismissed first because ForceLogout finishes the screen.
            if (!authenticated)
            {
                Progress.Dismiss(this);
                ForceLogout();
                return;
            }

            // Splits by team id; an infraction whose TeamId matches neither team ends up in
            // neither list.
            await HttpMediator.Request(new GetInfractionsFromApiQuery { EventId = game.ApiId }, x =>
            {
                homeInfractions = x.Where(y => y.TeamId == game.HomeTeamApiId).ToList();
                awayInfractions = x.Where(y => y.TeamId == game.AwayTeamApiId).ToList();
            });

            // The rosters feed the infractions editor and HandleMissingIds on save.
            await HttpMediator.Request(new GetRosterFromApiQuery { ApiTeamId = game.HomeTeamApiId }, x => homeRoster = x);
            await HttpMediator.Request(new GetRosterFromApiQuery { ApiTeamId = game.AwayTeamApiId }, x => awayRoster = x);

            Progress.Dismiss(this);
        }

        void HomeInfractionsClicked(object sender, EventArgs e)
        {
            EditInfractions(TeamType.Home, homeInfractions, homeRoster);
        }

        void AwayInfractionsClicked(object sender, EventArgs e)
        {
            EditInfractions(TeamType.Away, awayInfractions, awayRoster);
        }

        /// <summary>
        /// The list goes by reference: saving there refills it in place.
        /// </summary>
        void EditInfractions(TeamType teamType, List<InfractionDto> infractions, List<RosterItemDto> roster)
        {
            // All five statics are set before LaunchIntent so they are in place when the editor
            // opens.
            AdEditInfractionsActivity.TeamType = teamType;
            AdEditInfractionsActivity.Game = game;
            AdEditInfractionsActivity.InfractionTypes = infractionTypes;
            AdEditInfractionsActivity.Infractions = infractions;
            AdEditInfractionsActivity.TeamRoster = roster;
            LaunchIntent<AdEditInfractionsActivity>();
        }

        void SaveClicked(object sender, EventArgs e)
        {
            // On an invalid score the click ends here, with no prompt.
            if (!service.IsValidScore(editTxtHomeScore.Text, editTxtAwayScore.Text))
            {
                return;
            }

            // Deleted entries do not count, so a list holding only IsDeleted infractions is
            // treated as having none.
            var hasInfractions = homeInfractions.Any(x => !x.IsDeleted) || awayInfractions.Any(x => !x.IsDeleted);
            // Example: a game that supports infractions, with no live infraction on either side,
            // gets SubmitPromptMessageWithInfractions; every other case, including games without
            // infraction support, gets SubmitPromptMessage.
            var message = supportsInfractions && !hasInfractions ? service.SubmitPromptMessageWithInfractions : service.SubmitPromptMessage;

            AlertBuilder.CreateAlertView(this, service.SubmitPromptTitle, message, AlertResponseType.YesNo, async () =>
            {
                await EditScore();
            }).Show();
        }

        async Task EditScore()
        {
            Progress.ShowLoading(this);

            // The checkbox is copied onto the game before the command is built from it.
            game.LowScoreWins = checkboxLowScoreWins.Checked;
            // Each team's infractions are passed with that team's own roster.
            infractionService.HandleMissingIds(infractionTypes, homeInfractions, homeRoster);
            infractionService.HandleMissingIds(infractionTypes, awayInfractions, awayRoster);
            var command = service.GetEditCommand(game, editTxtHomeScore.Text, editTxtAwayScore.Text, homeInfractions, awayInfractions);

            await HttpMediator.Execute<AuthenticatedResponse>(command, x =>
            {
                // Set before the authentication check, so the AD schedule is marked for refresh
                // even when the login was refused or the save failed.
                App.ShouldRefreshAdSchedule = true;

                if (!x.Authenticated)
                {
                    ForceLogout();
                    return;
                }

                // On success a toast is shown and the screen closes; otherwise it stays open with
                // the server's message.
                if (x.Success)
                {
                    Toast.MakeText(this, service.SuccessMessage, ToastLength.Long).Show();
                    Finish();
                }
                else
                {
                    AlertView.Show(service.ErrorTitle, x.Message, "OK");
                }
            });

            // Runs after the callback, which may already have finished the activity.
            Progress.Dismiss(this);
        }

        void CancelClicked(object sender, EventArgs e)
        {
            // Nothing is sent, and the checkbox value is never copied onto the game.
            Finish();
        }
    }
}
