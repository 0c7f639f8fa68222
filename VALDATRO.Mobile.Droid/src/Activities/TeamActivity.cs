/*
 * Reads the TeamSelectedMessage from the intent, titles the toolbar with the team's ListName and
 * binds six tab buttons to a view pager of team fragments. Schedule and roster get both school and
 * team, while standings gets only the team. The last three tabs reuse one documents fragment type,
 * told apart by DocumentType.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Support.V4.View;
using Android.Widget;
using VALDATRO.Mobile.Apps.Common.Messages;
using VALDATRO.Mobile.Common.Features.Documents;
using VALDATRO.Mobile.Droid.TeamFragments;
using VALDATRO.Mobile.Droid.UI;

namespace VALDATRO.Mobile.Droid.Activities
{
	/// <summary>
	/// One team, opened with a TeamSelectedMessage: its schedule, roster, standings, news,
	/// documents and forms as tabs.
	/// </summary>
	[Activity(Label = "Team", ScreenOrientation = ScreenOrientation.Portrait)]
	public class TeamActivity : BaseToolbarActivity
	{
		public TeamActivity() : base(Resource.Layout.activity_team)
		{
		}

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			SupportActionBar.SetDisplayHomeAsUpEnabled(true);

			// Unlike the school screen, the message carries the school as well as the team, which
			// the schedule and roster tabs need.
			var selected = GetIntentExtras<TeamSelectedMessage>();
			ToolbarTitle.Text = selected.Team.ListName;

			// Both lists have six entries in the same order, so a tab button and its fragment sit
			// at the same position.
			PagerTabs.Bind(SupportFragmentManager, FindViewById<ViewPager>(Resource.Id.team_pager),
				new[] { FindViewById<Button>(Resource.Id.tab_schedule), FindViewById<Button>(Resource.Id.tab_roster), FindViewById<Button>(Resource.Id.tab_standings), FindViewById<Button>(Resource.Id.tab_news), FindViewById<Button>(Resource.Id.tab_documents), FindViewById<Button>(Resource.Id.tab_forms) },
				TeamScheduleFragment.NewInstance(selected.School, selected.Team),
				TeamRosterFragment.NewInstance(selected.School, selected.Team),
				TeamStandingsFragment.NewInstance(selected.Team),
				TeamDocumentsFragment.NewInstance(selected.Team, DocumentType.News),
				TeamDocumentsFragment.NewInstance(selected.Team, DocumentType.Document),
				TeamDocumentsFragment.NewInstance(selected.Team, DocumentType.Form));
		}
	}
}
