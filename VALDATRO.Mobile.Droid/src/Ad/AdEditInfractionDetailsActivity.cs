/*
 * Provides the screen for creating or editing one infraction, choosing a roster member and an
 * infraction type from two spinners. The caller passes all input through static fields before
 * launching. The constructor checks those fields, snapshots the infraction being edited, sorts the
 * roster and builds both adapters. OnCreate wires the views and preselects the spinners from the
 * current infraction, and OnResume and OnPause attach and detach the handlers. Save, Delete and
 * Cancel hand the chosen values to InfractionsService, change the shared Infractions list or
 * restore the snapshot, and then finish.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using VALDATRO.Mobile.Apps.Common.Services;
using VALDATRO.Mobile.Common;
using VALDATRO.Mobile.Common.Features.Infractions;
using VALDATRO.Mobile.Common.Features.Teams;
using VALDATRO.Mobile.Droid.Activities;
using Torvevik.Core.Mobile.Droid.UI.ListViewAdapters;
using VALDATRO.Mobile.Apps.Common;

namespace VALDATRO.Mobile.Droid.Ad
{
    [Activity(Label = "Edit Infraction Details", ScreenOrientation = ScreenOrientation.Portrait)]
    public class AdEditInfractionDetailsActivity : BaseToolbarActivity
    {
        TextView txtPlayerTitle;
        TextView txtTypeTitle;
        Spinner spinnerPlayer;
        Spinner spinnerType;
        Button btnDelete;
        Button btnSave;
        Button btnCancel;

        //event params
        public static int TeamId;
        /// <summary>
        /// Static fields are shared by every instance, so they hold whatever the last caller set.
        /// The constructor requires a nonzero TeamId and non-null lists, but Infraction may be null
        /// and Mode is not checked.
        /// </summary>
        public static InfractionDto Infraction;
        public static EditMode Mode;
        public static List<InfractionTypeViewModel> InfractionTypes;
        public static List<InfractionDto> Infractions;
        public static List<RosterItemDto> TeamRoster;

        readonly InfractionsService infractionService;
        /// <summary>
        /// Snapshot taken at construction; CancelClicked hands it back to the service in Edit mode.
        /// It is an empty InfractionDto when no infraction was supplied.
        /// </summary>
        InfractionDto originalInfraction;
        RosterItemDto SelectedPlayer;
        InfractionTypeViewModel SelectedInfractionType;
        /// <summary>
        /// Spinner positions index into this sorted copy, not into TeamRoster.
        /// </summary>
        List<RosterItemDto> sortedRoster;
        ObjectCellListViewAdapter<RosterItemDto, RosterItemPickerCell> playerAdapter;
        ObjectCellListViewAdapter<InfractionTypeViewModel, InfractionTypePickerCell> typeAdapter;

        public AdEditInfractionDetailsActivity() : base(Resource.Layout.activity_ad_edit_infraction_detail)
        {
            // The check runs in the constructor, so a missing field fails before any view or
            // service work happens.
            if (TeamId == 0 || InfractionTypes == null || Infractions == null || TeamRoster == null)
            {
                throw new NullReferenceException("Must set static AdEditInfractionDetailsActivity members before launching intent.");
            }

            infractionService = IoC.Container.GetInstance<InfractionsService>();
            // Clone() is used so later edits to Infraction do not go through the snapshot
            // reference.
            originalInfraction = Infraction != null ? Infraction.Clone() : new InfractionDto();
            // OrderBy is a stable sort, so members with equal RosterItemType keep their roster
            // order. For example, types [2,1,2] for A, B, C give B, A, C.
            sortedRoster = TeamRoster.OrderBy(x => x.RosterItemType).ToList();
            playerAdapter = new ObjectCellListViewAdapter<RosterItemDto, RosterItemPickerCell>(this, sortedRoster);
            typeAdapter = new ObjectCellListViewAdapter<InfractionTypeViewModel, InfractionTypePickerCell>(this, InfractionTypes);
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            ToolbarTitle.Text = Mode == EditMode.Create ? "Create Infraction" : "Edit Infraction";
            
            InitializeView();
            PrefillValues();
        }

        protected override void OnResume()
        {
            base.OnResume();
            // Handlers are added here and removed in OnPause. Without the removal, each resume
            // would add another subscription and a click would run the handler several times.
            spinnerPlayer.ItemSelected += PlayerSelected;
            spinnerType.ItemSelected += TypeSelected;
            btnSave.Click += SaveClicked;
            btnDelete.Click += DeleteClicked;
            btnCancel.Click += CancelClicked;
        }

        protected override void OnPause()
        {
            base.OnPause();
            spinnerPlayer.ItemSelected -= PlayerSelected;
            spinnerType.ItemSelected -= TypeSelected;
            btnSave.Click -= SaveClicked;
            btnDelete.Click -= DeleteClicked;
            btnCancel.Click -= CancelClicked;
        }

        void InitializeView()
        {
            txtPlayerTitle = FindViewById<TextView>(Resource.Id.txtPlayerTitle);
            txtTypeTitle = FindViewById<TextView>(Resource.Id.txtTypeTitle);
            spinnerPlayer = FindViewById<Spinner>(Resource.Id.spinnerPlayer);
            spinnerType = FindViewById<Spinner>(Resource.Id.spinnerType);
            btnSave = FindViewById<Button>(Resource.Id.btnSave);
            btnDelete = FindViewById<Button>(Resource.Id.btnDelete);
            btnCancel = FindViewById<Button>(Resource.Id.btnCancel);

            spinnerPlayer.Adapter = playerAdapter;
            spinnerType.Adapter = typeAdapter;

            // Deleting only has meaning for an existing infraction, so the button is removed from
            // the layout in Create mode.
            if (Mode == EditMode.Create)
            {
                btnDelete.Visibility = ViewStates.Gone;
            }
            SetCustomFonts(CustomFonts.OpenSans, txtPlayerTitle, txtTypeTitle, btnSave, btnDelete, btnCancel);
        }

        void PrefillValues()
        {
            // With no infraction there is nothing to preselect. The selections are then set only
            // by ItemSelected events.
            if (Infraction == null)
            {
                return;
            }

            SelectedPlayer = infractionService.GetRosterItem(TeamRoster, Infraction);
            if (SelectedPlayer != null)
            {
                // The position is looked up in sortedRoster because that is the list the player
                // adapter displays.
                spinnerPlayer.SetSelection(sortedRoster.IndexOf(SelectedPlayer));
            }

            SelectedInfractionType = infractionService.GetInfractionType(InfractionTypes, Infraction);
            if (SelectedInfractionType != null)
            {
                spinnerType.SetSelection(InfractionTypes.IndexOf(SelectedInfractionType));
            }
        }

        void PlayerSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            // e.Position follows the adapter order, which is sortedRoster.
            SelectedPlayer = sortedRoster[e.Position];
        }

        void TypeSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            SelectedInfractionType = InfractionTypes[e.Position];
        }

        void SaveClicked(object sender, EventArgs e)
        {
            // An invalid pick returns without feedback, and the screen stays open.
            var isValid = infractionService.IsValidInfraction(SelectedPlayer, SelectedInfractionType);
            if (!isValid)
            {
                return;
            }

            // Create mode replaces the static Infraction with a new one from CreateNew(TeamId) and
            // appends it to Infractions. Edit mode appends the CloneForDeletion result and leaves
            // Infraction itself in place.
            if (Mode == EditMode.Create)
            {
                Infraction = infractionService.CreateNew(TeamId);
                Infractions.Add(Infraction);
            }
            else
            {
                var clone = infractionService.CloneForDeletion(Infraction);
                Infractions.Add(clone);
            }

            // The selections are applied to Infraction, which in Create mode is the object just
            // created.
            infractionService.FinishEditingDetails(Infraction, SelectedPlayer, SelectedInfractionType);
            Finish();
        }

        void DeleteClicked(object sender, EventArgs e)
        {
            // The service is called only in Edit mode. In Create mode the button is hidden and the
            // method just finishes.
            if (Mode == EditMode.Edit)
            {
                infractionService.Delete(Infraction);
            }

            Finish();
        }

        void CancelClicked(object sender, EventArgs e)
        {
            if (Mode == EditMode.Edit)
            {
                // Passing Infraction by ref lets the service replace the static field itself,
                // using the snapshot taken at construction.
                infractionService.CancelEditingDetails(originalInfraction, ref Infraction);
            }

            Finish();
        }
    }

    /// <summary>
    /// Spinner row that shows a roster item's PickerDisplay text in the OpenSans font.
    /// </summary>
    public class RosterItemPickerCell : BaseListViewCell<RosterItemDto>
    {
        private TextView txtName;

        public override int GetLayoutId()
        {
            return Resource.Layout.list_item_picker_row;
        }

        public override void InitializeViewHolder(View view)
        {
            txtName = view.FindViewById<TextView>(Resource.Id.txtName);
            SetCustomFonts(CustomFonts.OpenSans, txtName);
        }

        protected override void OnItemBound()
        {
            txtName.Text = CurrentItem.PickerDisplay;
        }
    }

    /// <summary>
    /// Spinner row that shows an infraction type's Display text in the OpenSans font.
    /// </summary>
    public class InfractionTypePickerCell : BaseListViewCell<InfractionTypeViewModel>
    {
        private TextView txtType;

        public override int GetLayoutId()
        {
            return Resource.Layout.list_item_infraction_type_picker_row;
        }

        public override void InitializeViewHolder(View view)
        {
            txtType = view.FindViewById<TextView>(Resource.Id.txtType);
            SetCustomFonts(CustomFonts.OpenSans, txtType);
        }

        protected override void OnItemBound()
        {
            txtType.Text = CurrentItem.Display;
        }
    }

}
