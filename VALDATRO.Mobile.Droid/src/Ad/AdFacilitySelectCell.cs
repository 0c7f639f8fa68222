/*
 * Presents a searchable facility list in which at most one facility is marked, with the mark kept
 * in each FacilityDto's IsSelected flag. The activity reads the static Facilities list and shows
 * it through a header-aware adapter, with a search box as the list header. Each text change
 * filters the full list again. A tap toggles the mark and clears it from every other facility.
 * Done and Home both just finish, so the result lives only in the flags on the shared objects.
 */
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using Torvevik.Core.Common.Commands;
using Torvevik.Core.Mobile.Common.UI;
using Torvevik.Core.Mobile.Droid.UI.ListViewAdapters;
using VALDATRO.Mobile.Apps.Common;
using VALDATRO.Mobile.Apps.Common.Services;
using VALDATRO.Mobile.Common.Features.Ad;
using VALDATRO.Mobile.Common.Features.Facilities;
using VALDATRO.Mobile.Droid.Activities;
using VALDATRO.Mobile.Droid.Extensions;
using VALDATRO.Mobile.Droid.UI;
using System;
using System.Collections.Generic;
using Android.App;

namespace VALDATRO.Mobile.Droid.Ad
{
    /// <summary>
    /// Row that shows the facility name. The check image is visible only while IsSelected is true
    /// and is removed from the layout otherwise.
    /// </summary>
    public class AdFacilitySelectCell : BaseListViewCell<FacilityDto>
    {
        private TextView txtName;
        private ImageView imgCheck;

        public override int GetLayoutId()
        {
            return Resource.Layout.list_item_ad_facility;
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

    [Activity(Label = "Select Facility", ScreenOrientation = ScreenOrientation.Portrait)]
    public class AdFacilitySelectActivity : BaseToolbarActivity
    {
        /// <summary>
        /// Must be set before the activity starts, otherwise the constructor throws. Taps change
        /// the IsSelected flags on these same objects.
        /// </summary>
        public static List<FacilityDto> Facilities { get; set; }

        private ListView listVwFacilities;
        private SearchView searchVw;
        private CustomHeaderObjectCellListViewAdapter<FacilityDto, AdFacilitySelectCell> adapter;
        private readonly AdFacilitySelectService service;

        public AdFacilitySelectActivity() : base(Resource.Layout.activity_ad_facility_select)
        {
            if (Facilities == null)
            {
                throw new NullReferenceException("Must set static AdFacilitySelectActivity members before launching intent.");
            }

            service = IoC.Container.GetInstance<AdFacilitySelectService>();
            // listVwFacilities is still null here and is assigned in InitializeView. The lambda
            // lets the adapter read the field later instead of capturing null now.
            adapter = new CustomHeaderObjectCellListViewAdapter<FacilityDto, AdFacilitySelectCell>(this, Facilities, () => listVwFacilities);
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            ToolbarTitle.Text = "Select a Facility";
            InitializeView();
        }

        private void InitializeView()
        {
            listVwFacilities = FindViewById<ListView>(Resource.Id.listVwFacilities);
            // The search box lives in a separately inflated header row. It is added with
            // AddHeaderView before the adapter is set, because older Android versions require that
            // order.
            var view = LayoutInflater.Inflate(Resource.Layout.list_item_search_header, null);
            searchVw = view.FindViewById<SearchView>(Resource.Id.searchVw);
            searchVw.SetBackgroundColor(Android.Graphics.Color.White);
            listVwFacilities.AddHeaderView(view);
            listVwFacilities.Adapter = adapter;
            searchVw.Focusable = true;
        }

        protected override void OnResume()
        {
            base.OnResume();
            listVwFacilities.ItemClick += FacilitySelected;
            searchVw.QueryTextChange += SearchTextChanged;
            searchVw.Click += ToggleSearch;
            searchVw.QueryTextSubmit += SearchSubmit;
        }

        protected override void OnPause()
        {
            base.OnPause();
            listVwFacilities.ItemClick -= FacilitySelected;
            searchVw.QueryTextChange -= SearchTextChanged;
            searchVw.Click -= ToggleSearch;
            searchVw.QueryTextSubmit -= SearchSubmit;
        }

        void ToggleSearch(object sender, EventArgs e)
        {
            // Tapping the collapsed search view expands it for typing.
            searchVw.Iconified = false;
        }

        void SearchSubmit(object sender, SearchView.QueryTextSubmitEventArgs e)
        {
            // The list is already filtered on each keystroke, so submitting only hides the soft
            // keyboard.
            var imm = (Android.Views.InputMethods.InputMethodManager)GetSystemService(Android.Content.Context.InputMethodService);
            imm.HideSoftInputFromWindow(searchVw.WindowToken, Android.Views.InputMethods.HideSoftInputFlags.None);
        }

        void SearchTextChanged(object sender, SearchView.QueryTextChangeEventArgs e)
        {
            // The filter always starts from the full Facilities list, not the current adapter
            // items. Shortening or clearing the query therefore brings entries back. It reads
            // searchVw.Query rather than the event's text.
            var searchResults = service.ApplySearchFilters(searchVw.Query, Facilities);
            adapter.SetItems(searchResults);
            adapter.NotifyDataSetChanged();
        }

        void FacilitySelected(object sender, AdapterView.ItemClickEventArgs e)
        {
            var facility = adapter[e.Position];
            // A position with no facility behind it yields null, and the tap is ignored.
            if (facility == null)
            {
                return;
            }

            // Tapping the marked facility unmarks it and leaves none selected. Tapping another one
            // clears every flag first, so only one stays marked.
            if (facility.IsSelected)
            {
                facility.IsSelected = false;
            }
            else
            {
                Facilities.ForEach(x => x.IsSelected = false);
                facility.IsSelected = true;
            }

            // Rows only redraw their check image after this notification.
            adapter.NotifyDataSetChanged();
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.done_menu, menu);
            return base.OnCreateOptionsMenu(menu);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // Home and Done both just close the screen. True is returned for every item, including
            // ones not listed here.
            switch (item.ItemId)
            {
                case global::Android.Resource.Id.Home:
                    Finish();
                    break;
                case Resource.Id.menu_done:
                    Finish();
                    break;
            }

            return true;
        }
    }
}
