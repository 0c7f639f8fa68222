/*
 * Edits one team's infractions for a game on a separate working list, then commits or discards
 * them through InfractionsService when the user saves or cancels. The caller must fill the static
 * members before launching. The constructor reads them, picks the home or away team id, clones
 * every infraction and builds the list sections. Tapping a row or the add button hands the working
 * list and the roster to AdEditInfractionDetailsActivity through its statics. That child edits the
 * same list, and OnResume rebuilds the sections from it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using VALDATRO.Mobile.Apps.Common;
using VALDATRO.Mobile.Apps.Common.Services;
using VALDATRO.Mobile.Common;
using VALDATRO.Mobile.Common.Features.Games;
using VALDATRO.Mobile.Common.Features.Infractions;
using VALDATRO.Mobile.Common.Features.Teams;
using VALDATRO.Mobile.Droid.Activities;
using VALDATRO.Mobile.Droid.UI;

namespace VALDATRO.Mobile.Droid.Ad
{
    [Activity(Label = "Edit Infractions", ScreenOrientation = ScreenOrientation.Portrait)]
    public class AdEditInfractionsActivity : BaseToolbarActivity
    {
        // PROPS:
        public static TeamType TeamType;
        /// <summary>
        /// Set by the launching code; the constructor throws if Game, InfractionTypes, Infractions
        /// or TeamRoster is null. TeamType chooses between the home and away team.
        /// </summary>
        public static GameDto Game;
        public static List<InfractionTypeViewModel> InfractionTypes;
        public static List<InfractionDto> Infractions;
        public static List<RosterItemDto> TeamRoster;

        ListView listVw;
        Button btnAddInfraction;
        Button btnSave;
        Button btnCancel;
        private int teamId;
        CustomHeaderObjectCellListViewAdapter<InfractionDto, AdInfractionCell> infractionsAdapter;
        readonly InfractionsService infractionService;
        readonly string tableTitle;
        List<InfractionDto> originalInfractions = new List<InfractionDto>();
        List<InfractionDto> workingInfractions = new List<InfractionDto>();

        public AdEditInfractionsActivity() : base(Resource.Layout.activity_edit_infractions)
        {
            if (Game == null || InfractionTypes == null || Infractions == null || TeamRoster == null)
            {
                throw new NullReferenceException("Must set static AdEditInfractionsActivity members before launching intent.");
            }

            infractionService = IoC.Container.GetInstance<InfractionsService>();
            // Any TeamType other than Home selects the away team's id.
            teamId = (TeamType == TeamType.Home) ? Game.HomeTeamApiId : Game.AwayTeamApiId;
            // originalInfractions keeps the caller's list. The working list is a new list of
            // cloned items, so adding or removing entries in it leaves the caller's list as it
            // was.
            originalInfractions = Infractions;
            workingInfractions = Infractions.Select(x => x.Clone()).ToList();

            tableTitle = infractionService.GetTableTitle(Game, TeamType);
            var sections = infractionService.CreateSections(tableTitle, workingInfractions);

            // Sections are built in the constructor so the adapter exists before InitializeView
            // attaches it to the list view.
            infractionsAdapter = new CustomHeaderObjectCellListViewAdapter<InfractionDto, AdInfractionCell>(this, sections, null, Resource.Layout.view_infraction_cell);
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            ToolbarTitle.Text = "Edit Infractions";

           InitializeView();
        }

        private void InitializeView()
        {
            listVw = FindViewById<ListView>(Resource.Id.listviewEditInfractions);
            btnAddInfraction = FindViewById<Button>(Resource.Id.buttonViewInfraction);

            btnSave = FindViewById<Button>(Resource.Id.buttonSave);
            btnCancel = FindViewById<Button>(Resource.Id.buttonCancel);

            listVw.Adapter = infractionsAdapter;

            SetCustomFonts(
                CustomFonts.OpenSans,
                btnAddInfraction,
                btnSave,
                btnCancel
            );
        }

        protected override void OnResume()
        {
            base.OnResume();
            btnCancel.Click += CancelClicked;
            btnAddInfraction.Click += AddInfraction;
            btnSave.Click += SaveClicked;
            
            listVw.ItemClick += InfractionItemClicked;

            // Rebuilt on every resume because the details activity edits workingInfractions
            // directly through its static reference.
            var sections = infractionService.CreateSections(tableTitle, workingInfractions);
            infractionsAdapter.SetSections(sections);
            infractionsAdapter.NotifyDataSetChanged();
        }

        protected override void OnPause()
        {
            base.OnPause();
            btnCancel.Click -= CancelClicked;
            btnAddInfraction.Click -= AddInfraction;
            btnSave.Click -= SaveClicked;

            listVw.ItemClick -= InfractionItemClicked;
        }

        private void InfractionItemClicked(object sender, AdapterView.ItemClickEventArgs e)
        {
            // Indexes only non-deleted entries, so row positions must follow the non-deleted items
            // in list order. Example: tapping position 3 picks the third non-deleted infraction,
            // index 2.
            var infraction = workingInfractions.Where(x => !x.IsDeleted).ElementAt(e.Position - 1); // subtract 1 because DetailsVw has a header
            InfractionSelected(infraction);
        }

        private void AddInfraction(object sender, EventArgs e)
        {
            InfractionSelected(null);
        }
        
        void InfractionSelected(InfractionDto infraction)
        {
            // A null infraction, sent by the add button, opens the details screen in create mode.
            var editMode = (infraction == null) ? EditMode.Create : EditMode.Edit;

            // pass the infraction to child activity

            if (TeamRoster.Any())
            {
                AdEditInfractionDetailsActivity.TeamId = teamId;
                AdEditInfractionDetailsActivity.Mode = editMode;
                AdEditInfractionDetailsActivity.InfractionTypes = InfractionTypes;
                AdEditInfractionDetailsActivity.TeamRoster = TeamRoster;
                AdEditInfractionDetailsActivity.Infractions = workingInfractions;
                AdEditInfractionDetailsActivity.Infraction = infraction;
                LaunchIntent<AdEditInfractionDetailsActivity>();
            }
            else
            {
                AlertView.ShowError("Team roster is empty. Cannot modify infractions.", "OK");
            }
        }

        void SaveClicked(object sender, EventArgs e)
        {
            // The service receives both the caller's original list and the edited working copies.
            infractionService.FinishEditingInfractions(originalInfractions, workingInfractions);
            Finish();
        }

        void CancelClicked(object sender, EventArgs e)
        {
            // On cancel only the working list is handed to the service before closing.
            infractionService.CancelEditingInfractions(workingInfractions);
            Finish();
        }
    }
}
