/*
 * Tests the picker binding in two ways: the date picker through the app's Edit Event screen,
 * reached after logging in and opening a team's event, and the other pickers directly on one Host
 * activity launched once for the class. Calls that touch views go through OnUi, which runs them on
 * the activity thread and waits until it is idle, so callbacks and dialogs can be checked right
 * after. PickerHost lists the open pickers and picks values in them.
 */
using System;
using System.Linq;
using Android.App;
using Android.Support.V4.App;
using Android.Widget;
using BetterPickers.DatePickers;
using BetterPickers.ExpirationPickers;
using BetterPickers.NumberPickers;
using BetterPickers.RadialTimePickers;
using BetterPickers.RecurrencePickers;
using BetterPickers.TimeZonePickers;
using Xunit;
using ZoneInfo = BetterPickers.TimeZonePickers.TimeZoneInfo;

namespace VALDATRO.Tests
{
	/// <summary>
	/// The picker library's jobs: the app's own pickers on the Edit Event screen, and the others through the
	/// binding's public calls in an activity of this process, on the stand-in of the library's Java side.
	/// </summary>
	public class PickerTests
	{
		/// <summary>
		/// An empty FragmentActivity whose SupportFragmentManager the builders use to show their
		/// dialogs.
		/// </summary>
		sealed class Host : FragmentActivity
		{
		}

		static readonly Host host;

		// Launched from the test thread, before any test runs on the main thread.
		static PickerTests()
		{
			ActivityThread.Launch(null, typeof(Host));
			ActivityThread.WaitIdle(TimeSpan.FromSeconds(30));
			host = (Host)ActivityThread.Current;
		}

		// Runs on the main thread as a tap does, then lets the app settle.
		static void OnUi(Action action)
		{
			ActivityThread.Run(action);
			ActivityThread.WaitIdle(TimeSpan.FromSeconds(30));
		}

		/// <summary>
		/// Logs in, goes through the drawer and the teams list to a team's event and opens Edit
		/// Event; these 11 lines mean the screens for the given lines start at index 12.
		/// </summary>
		static string[] EditEvent(params string[] lines)
		{
			using (var server = new LeagueApiServer())
			using (var phone = new Phone(server))
				return phone.Run(new[] { "menu home", "item drawer_list 1", "type edit_txt_username jmorales", "type edit_txt_password falcons2024", "tap btn_login",
					"menu home", "item drawer_list 2", "tap btn_teams", "item listVwTeams 1", "menu menu_done", "tap btnEditEvent 1" }.Concat(lines).ToArray());
		}

		[Fact]
		public void EditEventTakesTheDatePicked()
		{
			// The first pick names a day its month lacks, so no date picker takes it and the error
			// is printed; the second pick is taken and shown on the button.
			var screens = EditEvent("tap btnEventDate", "pick date 2027 2 30", "pick date 2027 1 15");

			Assert.Contains("picker: date picker", screens[12]);
			Assert.Contains("error: no date picker took 2027 2 30", screens[13]);
			Assert.Contains("[btnEventDate] Button \"1/15/27\"", screens[14]);
		}

		[Fact]
		public void NumberPickerCallsBackTheNumberWithinItsBounds()
		{
			var got = "";
			OnUi(() => new NumberPickerBuilder().SetFragmentManager(host.SupportFragmentManager).SetReference(3).SetMaxNumber(99).SetLabelText("players")
				.AddNumberPickerDialogHandler((reference, number, @decimal, isNegative, fullNumber) => got += reference + " " + number + " " + @decimal + " " + isNegative + " " + fullNumber).Show());

			// Describe lists one open picker with its label; a value above the maximum 99 is
			// refused, and nothing is called back.
			Assert.Equal("number picker players (pick number N)", PickerHost.Describe().Single());
			Assert.False(PickerHost.Pick("number", new[] { 120.0 }));
			OnUi(() => PickerHost.Pick("number", new[] { 42.5 }));
			// The handler receives the builder's reference 3 and 42.5 split into 42 and 0.5, and
			// the dialog closes after the pick.
			Assert.Equal("3 42 0.5 False 42.5", got);
			Assert.Empty(ActivityThread.Dialogs);
		}

		[Fact]
		public void ExpirationPickerCallsBackTheYearAndMonth()
		{
			var got = "";
			OnUi(() => new ExpirationPickerBuilder().SetFragmentManager(host.SupportFragmentManager).SetMinYear(2026)
				.AddExpirationPickerDialogHandler((reference, year, monthOfYear) => got = year + "/" + monthOfYear).Show());

			// A year before the minimum set on the builder is refused; from the accepted pick only
			// the year and month are called back.
			Assert.False(PickerHost.Pick("date", new[] { 2025.0, 3, 1 }));
			OnUi(() => PickerHost.Pick("date", new[] { 2027.0, 3, 1 }));
			Assert.Equal("2027/3", got);
		}

		[Fact]
		public void TimeZoneDialogSetsTheZoneTappedInItsFilteredResults()
		{
			ZoneInfo picked = null;
			var dialog = new TimeZonePickerDialog();
			dialog.TimeZoneSet += (s, e) => picked = e.Tzi;
			OnUi(() => dialog.Show(host.SupportFragmentManager, "timezone"));
			var list = (ListView)ActivityThread.Dialogs.Single().ContentView;
			// Filter type 1: the zones of a country.
			OnUi(() => ((TimeZoneResultAdapter)list.Adapter).OnSetFilter(1, "Norway", 0));

			// The country filter leaves a single row; clicking position 0 raises TimeZoneSet with
			// that zone and closes the dialog.
			Assert.StartsWith("Central European", ((TextView)list.Rows.Single().View).Text);
			OnUi(() => list.PerformItemClick(null, 0, 0));
			Assert.Equal("Europe/Oslo", picked.MTzId);
			Assert.Empty(ActivityThread.Dialogs);
		}

		[Fact]
		public void TimeZoneDataGivesOffsetsDaylightSavingAndGmtText()
		{
			// Offsets are computed for the given instant: in summer Oslo is two hours ahead,
			// 7200000 ms, so noon UTC reads "2:00 PM" and the name gets the sun mark for daylight
			// saving.
			var july = new DateTimeOffset(2025, 7, 1, 12, 0, 0, TimeSpan.Zero).ToUnixTimeMilliseconds();
			var data = new TimeZoneData(host, "Europe/Oslo", july);
			var oslo = data.Get(data.DefaultTimeZoneIndex);
			var kolkata = data.Get(data.FindIndexByTimeZoneIdSlow("Asia/Kolkata"));
			var utc = new TimeZoneData(host, "Etc/UTC", july);

			Assert.Equal("Europe/Oslo", oslo.MTzId);
			Assert.Equal(7200000, oslo.NowOffsetMillis);
			Assert.Equal("2:00 PM", oslo.GetLocalTime(july));
			Assert.Equal("GMT+2 \u2600", oslo.GetGmtDisplayName(host));
			// A half-hour offset is written with its minutes, as "+5:30"; whole hours are written
			// without them.
			Assert.Equal("GMT+5:30", kolkata.GetGmtDisplayName(host));
			Assert.Equal("Etc/UTC", utc.Get(utc.DefaultTimeZoneIndex).MTzId);
			Assert.Equal("Eastern Daylight Time  GMT-4 \u2600", new TimeZonePickerUtils(host).GetGmtDisplayName(host, "America/New_York", july, false));
			// Built for a past date or for time 0 (now) too; St John's (-3:30 in winter) is listed under GMT-3.
			var winter = new TimeZoneData(host, "America/St_Johns", new DateTimeOffset(2001, 1, 15, 12, 0, 0, TimeSpan.Zero).ToUnixTimeMilliseconds());
			Assert.Contains(winter.DefaultTimeZoneIndex, winter.GetTimeZonesByOffset(-3).Select(x => x.IntValue()));
			Assert.True(new TimeZoneData(host, "Europe/Oslo", 0).Size() > 0);
		}

		[Fact]
		public void RecurrenceFormatterSaysTheRepeat()
		{
			var recurrence = new EventRecurrence();
			// Every 2 weeks on Monday and Wednesday for 5 times: the formatter spells out each
			// part, while a plain daily rule comes out as one word.
			recurrence.Parse("FREQ=WEEKLY;INTERVAL=2;BYDAY=MO,WE;COUNT=5");

			Assert.Equal("Every 2 weeks on Mon, Wed; for 5 times", EventRecurrenceFormatter.GetRepeatString(host, null, recurrence, true));
			recurrence.Parse("FREQ=DAILY");
			Assert.Equal("Daily", EventRecurrenceFormatter.GetRepeatString(host, null, recurrence, true));
		}

		[Fact]
		public void RadialPickerLayoutKeepsTheTimeAndRaisesValueSelected()
		{
			var layout = new RadialPickerLayout(host, null);
			var selected = "";
			layout.ValueSelected += (s, e) => selected += e.P0 + ":" + e.P1;
			// Starts at 14:59 in 12-hour mode with the minutes showing, item 1, so the scroll
			// action below moves the minute hand.
			layout.Initialize(host, null, 14, 59, false);
			layout.SetCurrentItemShowing(1, false);
			// AccessibilityNodeInfo.ACTION_SCROLL_FORWARD: the minute hand moves on one.
			layout.PerformAccessibilityAction(4096, null);
			// Minute 59 plus one wraps to 0, and ValueSelected reports 1 and 0; SetAmOrPm(0) then
			// moves hour 14 to AM, leaving hour 2.
			layout.SetAmOrPm(0);

			Assert.Equal("1:0", selected);
			Assert.Equal(2, layout.Hours);
			Assert.Equal(0, layout.Minutes);
			Assert.Equal(0, layout.IsCurrentlyAmOrPm);
		}

		[Fact]
		public void DateViewShowsItsDate()
		{
			var dateView = new DateView(host);
			// Month, day and year each land in their own text view.
			dateView.SetDate("Jan", 15, 2027);

			Assert.Equal("Jan 15 2027", dateView.Month.Text + " " + dateView.Date.Text + " " + dateView.Year.Text);
		}
	}
}
