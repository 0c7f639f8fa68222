/*
 * Shows a searchable, sectioned list of schools in a header-plus-list fragment and opens
 * SchoolActivity when a row is tapped. OnCreate builds the adapter once, OnCreateView inflates the
 * layout and attaches the search header and adapter, and OnResume wires the search, tap and
 * messenger handlers that OnPause removes again. RefreshData fetches a SearchDto over HttpMediator
 * and keeps it in searchDto. FavoritesService turns its Schools into sections, and the search
 * handler filters that same list whenever the query text changes.
 */
using Android.OS;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using System.Collections.Generic;
using VALDATRO.Mobile.Common.Features.Schools;
using Torvevik.Core.Mobile.Common.UI;
using VALDATRO.Mobile.Droid.UI;
using VALDATRO.Mobile.Droid.Cells;
using Android.Content;
using System;
using static VALDATRO.Mobile.Apps.Common.IoC;
using VALDATRO.Mobile.Apps.Common;
using VALDATRO.Mobile.Apps.Common.Services;
using Torvevik.Core.Common.PubSub;
using VALDATRO.Mobile.Apps.Common.Messages;
using Android.Graphics;
using Android.Content.Res;
using Android.App;

namespace VALDATRO.Mobile.Droid.Activities
{
	public class FavoritesFragment : BaseFragment
	{
		private View view;
		private SearchDto searchDto;
		private ListView schoolListVw;
		private SearchView searchVw;
		/// <summary>
		/// Created in OnCreate, kept while the instance lives, and refilled with new sections on
		/// every refresh or query change.
		/// </summary>
		private CustomHeaderObjectCellListViewAdapter<SchoolDto, SchoolCell> schoolListAdapter;

		private Subscription<SchoolFavoriteTappedMessage> favoriteSchoolSubscription;
		private readonly FavoritesService service;

		public static FavoritesFragment NewInstance()
		{
			return new FavoritesFragment();
		}

		public FavoritesFragment()
		{
			searchDto = new SearchDto();
			service = Container.GetInstance<FavoritesService>();
		}

		public override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);

			if (schoolListAdapter == null)
			{
				// Starts with no sections. The list view is passed as a lambda because
				// schoolListVw is only assigned later, in InitializeView.
				schoolListAdapter = new CustomHeaderObjectCellListViewAdapter<SchoolDto, SchoolCell>(Activity, new List<TableViewSection<SchoolDto>>(), () => schoolListVw, Resource.Layout.cell_school);			
			}
		}

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			// Must be assigned before InitializeView runs, since InitializeView looks up the list
			// view through this field.
			view = GetView(container, Resource.Layout.tab_school_list);

			base.OnCreateView(inflater, container, savedInstanceState);
			InitializeView();
			return view;
		}

		public override void OnResume()
		{
			base.OnResume();
			GetInitialData();

			// Handlers are attached here and detached in OnPause, so each resume adds exactly one
			// set and events never fire twice.
			searchVw.QueryTextChange += SearchTextChanged;
			searchVw.Click += ToggleSearch;
			searchVw.QueryTextSubmit += SearchSubmit;
			favoriteSchoolSubscription = Messenger.Subscribe<SchoolFavoriteTappedMessage>(this, x => SchoolFavoriteTapped(x.ApiSchoolId, x.IsFavorited, null));

			schoolListVw.ItemClick += SchoolSelected;

			// When a reload is requested, the query is also cleared and the search collapsed, so
			// no old filter text stays on the newly loaded list.
			if (App.ShouldRefreshSchools)
			{
				RefreshData();
				searchVw.SetQuery(string.Empty, false);
				searchVw.ClearFocus();
				searchVw.Iconified = true;
			}
		}

		public override void OnPause()
		{
			base.OnPause();

			searchVw.QueryTextChange -= SearchTextChanged;
			searchVw.Click -= ToggleSearch;
			searchVw.QueryTextSubmit -= SearchSubmit;
			schoolListVw.ItemClick -= SchoolSelected;

			if (favoriteSchoolSubscription != null)
			{
				Messenger.Unsubscribe(favoriteSchoolSubscription);
			}
		}
		public void InitializeView()
		{
			schoolListVw = view.FindViewById<ListView>(Resource.Id.school_list_view);

			View headerView = Activity.LayoutInflater.Inflate(Resource.Layout.tab_school_list_header, null);
			searchVw = headerView.FindViewById<SearchView>(Resource.Id.search_view);
			// On older Android versions a ListView header had to be added before the adapter was
			// set, so this order matters.
			schoolListVw.AddHeaderView(headerView);
			schoolListVw.Adapter = schoolListAdapter;

			searchVw.Focusable = true;
		}

		void SearchSubmit(object sender, SearchView.QueryTextSubmitEventArgs e)
		{
			var inputManager = (InputMethodManager)Activity.GetSystemService(Context.InputMethodService);
			inputManager.HideSoftInputFromWindow(searchVw.WindowToken, HideSoftInputFlags.None);
		}

		private void SchoolSelected(object sender, AdapterView.ItemClickEventArgs e)
		{
			var school = schoolListAdapter[e.Position];
			// A tap that resolves to no school, such as the header row, is ignored.
			if (school == null)
				return;
			
			this.LaunchIntent<SchoolActivity>(school);
		}

		void ToggleSearch(object sender, System.EventArgs e)
		{
			searchVw.Iconified = false;
		}

		void SearchTextChanged(object sender, SearchView.QueryTextChangeEventArgs e)
		{
			// Filters the schools from the last fetch. Before any fetch, that is the list in the
			// SearchDto built in the constructor.
			var sections = service.ApplySearchFilters(searchVw.Query, searchDto.Schools);

			schoolListAdapter.SetSections(sections);
			schoolListAdapter.NotifyDataSetChanged();
		}

		protected override async void RefreshData()
		{
			Progress.ShowLoading(Activity);

			await HttpMediator.Request(new GetSearchDtoQuery { UserId = App.User.Id }, response =>
			{
				searchDto = response;
				// A fresh load shows the unfiltered sections, replacing any filtered view.
				schoolListAdapter.SetSections(service.CreateSections(searchDto.Schools));
				schoolListAdapter.NotifyDataSetChanged();
			});

			// Cleared only after the request has been awaited, so later resumes skip reloading
			// until something sets the flag again.
			App.ShouldRefreshSchools = false;
			Progress.Dismiss(Activity);
		}
	}
}
