/*
 * Reads the SchoolDto from the intent's extra and titles the toolbar with its name. It then binds
 * three tab buttons to a view pager holding the school's sports, calendar and administrators
 * fragments, each built from the same school.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Support.V4.View;
using Android.Widget;
using VALDATRO.Mobile.Common.Features.Schools;
using VALDATRO.Mobile.Droid.SchoolFragments;
using VALDATRO.Mobile.Droid.UI;

namespace VALDATRO.Mobile.Droid.Activities
{
	/// <summary>
	/// One school, opened with its SchoolDto: its sports and teams, its calendar and its
	/// administrators as tabs.
	/// </summary>
	[Activity(Label = "School", ScreenOrientation = ScreenOrientation.Portrait)]
	public class SchoolActivity : BaseToolbarActivity
	{
		public SchoolActivity() : base(Resource.Layout.activity_school)
		{
		}

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			SupportActionBar.SetDisplayHomeAsUpEnabled(true);

			// The opener must have put a SchoolDto's text under the "extra" key for this to yield
			// a school.
			var school = GetIntentExtras<SchoolDto>();
			ToolbarTitle.Text = school.Name;

			// Buttons and fragments are listed in matching order: sports, calendar,
			// administrators.
			PagerTabs.Bind(SupportFragmentManager, FindViewById<ViewPager>(Resource.Id.school_pager),
				new[] { FindViewById<Button>(Resource.Id.tab_sports), FindViewById<Button>(Resource.Id.tab_calendar), FindViewById<Button>(Resource.Id.tab_administrators) },
				SchoolSportsFragment.NewInstance(school),
				SchoolCalendarFragment.NewInstance(school),
				SchoolAdministratorsFragment.NewInstance(school));
		}
	}
}
