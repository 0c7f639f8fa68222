/*
 * Lets the user pick one team or several from a static list that the caller also holds, writing
 * the choice straight into each team's IsSelected flag. The constructor requires Teams, groups
 * them into sections through AdTeamSelectService and builds the adapter. OnCreate then reads a
 * bool from the intent extras that picks multi- or single-select, and only multi-select adds a
 * select-all header row. Row taps change IsSelected by the rules of the mode, a header tap sets
 * every team at once, and each change calls NotifyDataSetChanged so the cells redraw their check
 * marks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using VALDATRO.Mobile.Apps.Common.Services;
using VALDATRO.Mobile.Apps.Common;
using VALDATRO.Mobile.Common.Features.Ad;
using Torvevik.Core.Mobile.Common.UI;
using Torvevik.Core.Mobile.Droid.UI.ListViewAdapters;
using VALDATRO.Mobile.Droid.Activities;
using VALDATRO.Mobile.Droid.Extensions;
using VALDATRO.Mobile.Droid.UI;

namespace VALDATRO.Mobile.Droid.Ad
{
    [Activity(Label = "Select Teams", ScreenOrientation = ScreenOrientation.Portrait)]
    public class AdTeamSelectActivity : BaseToolbarActivity
    {
        /// <summary>
        /// Shared with the caller: selections are made on these same objects, so the caller reads
        /// the results from this list after the activity finishes.
        /// </summary>
        public static List<TeamTreeDto> Teams { get; set; }
        /// <summary>
        /// Built once in the constructor and handed to the adapter; it is not rebuilt when
        /// selections change.
        /// </summary>
        List<TableViewSection<TeamTreeDto>> sections;
        ListView listVwTeams;
        LinearLayout vwSelectAll;
        ImageView imgCheckbox;

        CustomHeaderObjectCellListViewAdapter<TeamTreeDto, AdTeamSelectCell> teamAdapter;
        readonly AdTeamSelectService service;
        /// <summary>
        /// False means at most one team can end up selected and no header is added, so vwSelectAll
        /// and imgCheckbox stay null.
        /// </summary>
        bool multiSelect;
        public bool isSelectAllChecked;

        public AdTeamSelectActivity() : base(Resource.Layout.activity_ad_team_select)
        {
            if (Teams == null)
            {
                throw new NullReferenceException("Must set static AdTeamSelectActivity members before launching intent.");
            }

            service = IoC.Container.GetInstance<AdTeamSelectService>();
            sections = service.CreateSections(Teams);
            // The lambda defers reading listVwTeams, which is still null here and is only assigned
            // in InitializeView.
            teamAdapter = new CustomHeaderObjectCellListViewAdapter<TeamTreeDto, AdTeamSelectCell>(this, sections, () => listVwTeams, Resource.Layout.list_item_single_header);
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            // The caller must put a bool into the extras; it sets the toolbar title, whether the
            // header exists and how row taps behave.
            multiSelect = this.GetIntentExtras<bool>();
            ToolbarTitle.Text = multiSelect ? "Select Team(s)" : "Select a Team";
            InitializeView();
        }

        void InitializeView()
        {
            listVwTeams = FindViewById<ListView>(Resource.Id.listVwTeams);

            if (multiSelect)
            {
                // Select-all starts checked only when every team is already selected; an empty
                // list counts as all selected.
                isSelectAllChecked = Teams.All(x => x.IsSelected);
                var selectAllHeader = InitializeHeader();
                // The select-all header takes list position 0, and the adapter indexer is expected
                // to return null for header rows, which TeamSelected skips.
                listVwTeams.AddHeaderView(selectAllHeader);
            }
            listVwTeams.Adapter = teamAdapter;
        }

        View InitializeHeader()
        {
            var view = LayoutInflater.Inflate(Resource.Layout.list_item_ad_team_select_header, null);
            vwSelectAll = view.FindViewById<LinearLayout>(Resource.Id.vwSelectAll);
            imgCheckbox = view.FindViewById<ImageView>(Resource.Id.imgCheckbox);
            // Shows the starting state computed in InitializeView, so this has to run after
            // isSelectAllChecked is set.
            imgCheckbox.SetSelectAllImage(isSelectAllChecked);
            return view;
        }

        protected override void OnResume()
        {
            base.OnResume();
            listVwTeams.ItemClick += TeamSelected;
            // Guarded because vwSelectAll exists only in multi-select mode; subscribing without
            // the header would dereference null.
            if (multiSelect)
            {
                vwSelectAll.Click += ToggleSelectAll;
            }
        }

        protected override void OnPause()
        {
            base.OnPause();
            listVwTeams.ItemClick -= TeamSelected;
            if (multiSelect)
            {
                vwSelectAll.Click -= ToggleSelectAll;
            }
        }

        void ToggleSelectAll(object sender, EventArgs e)
        {
            // Flips the stored flag instead of recomputing it from Teams, and row taps never
            // change it. With the flag false and two of three teams selected, one tap selects all
            // three and shows the check; a second tap clears all three.
            isSelectAllChecked = !isSelectAllChecked;
            imgCheckbox.SetSelectAllImage(isSelectAllChecked);
            // Forces every team to the new checkbox state rather than toggling each one, so mixed
            // selections become uniform.
            Teams.ForEach(x => x.IsSelected = isSelectAllChecked);
            teamAdapter.NotifyDataSetChanged();
        }

        void TeamSelected(object sender, AdapterView.ItemClickEventArgs e)
        {
            var team = teamAdapter[e.Position];
            if (team == null)
            {
                return;
            }

            if (multiSelect)
            {
                // Only the tapped team flips; the select-all flag and its checkbox image keep
                // their current state.
                if (team != null) team.IsSelected = !team.IsSelected;
            }
            else
            {
                // Single-select: tapping the selected team clears it, leaving none selected;
                // tapping another clears all first so at most one stays selected.
                if (team.IsSelected)
                {
                    team.IsSelected = false;
                }
                else
                {
                    // Clears every team in Teams, not just those in the tapped team's section.
                    Teams.ForEach(x => x.IsSelected = false);
                    team.IsSelected = true;
                }
            }

            teamAdapter.NotifyDataSetChanged();
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.done_menu, menu);
            return base.OnCreateOptionsMenu(menu);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                case global::Android.Resource.Id.Home:
                    Finish();
                    break;
                // Done and Up both just close; the selection has already been written into Teams.
                case Resource.Id.menu_done:
                    Finish();
                    break;
            }

            return true;
        }
    }

    /// <summary>
    /// Row cell for the team list; each bind sets the check image from IsSelected, so a recycled
    /// row never keeps the previous team's mark.
    /// </summary>
    public class AdTeamSelectCell : BaseListViewCell<TeamTreeDto>
    {
        private TextView txtName;
        private ImageView imgCheck;

        public override int GetLayoutId()
        {
            return Resource.Layout.list_item_ad_team_select;
        }

        public override void InitializeViewHolder(View view)
        {
            txtName = view.FindViewById<TextView>(Resource.Id.txtName);
            imgCheck = view.FindViewById<ImageView>(Resource.Id.imgCheck);
            SetCustomFonts(CustomFonts.OpenSans, txtName);
        }

        protected override void OnItemBound()
        {
            txtName.Text = CurrentItem.Name;
            imgCheck.Visibility = CurrentItem.IsSelected ? ViewStates.Visible : ViewStates.Gone;
        }
    }
}
