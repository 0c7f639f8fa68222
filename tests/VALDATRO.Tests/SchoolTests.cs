/*
 * Covers the school screen opened from Favorites: its header links, the sports list with team
 * favourites, the calendar tab with its month filter and device-calendar export, and the
 * administrators tab both for a visitor and after login. The last two tests skip the device: one
 * runs the HTTP mediator against a server it then stops, to show answers come back from the cache,
 * and one calls the ordering services on lists built in the test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Plugin.Connectivity;
using Plugin.Connectivity.Abstractions;
using SimpleInjector;
using Torvevik.Core.Mobile.Common.Configuration;
using Torvevik.Core.Mobile.Common.Features.Caching;
using Torvevik.Core.Mobile.Common.Mediator;
using Torvevik.Core.Mobile.Common.Network;
using Torvevik.Core.Mobile.Common.PlatformServices;
using VALDATRO.Mobile.Apps.Common.Services;
using VALDATRO.Mobile.Common.Features.Schools;
using VALDATRO.Mobile.Common.Features.Teams;
using Xunit;

namespace VALDATRO.Tests
{
	/// <summary>
	/// The school screen opened from Favorites: its header, sports, calendar and administrators.
	/// </summary>
	public class SchoolTests
	{
		/// <summary>
		/// Always reports a connection, so any answer that arrives after the server stops can only
		/// come from the cache.
		/// </summary>
		class Connected : ConnectivityImplementation
		{
			public override bool IsConnected => true;
		}

		class Alerts : IAlertView
		{
			public void Show(string title, string message, string cancelTitle = "OK", params string[] otherButtons) { }
			public void ShowError(string message, string cancelTitle = "OK") { }
		}

		[Fact]
		public void HeaderShowsTheSchoolAndOpensItsWebsiteMapAndPhone()
		{
			using (var server = new LeagueApiServer())
			using (var phone = new Phone(server))
			{
				// The address and phone taps each ask for confirmation, so screens 4 and 6 are the
				// ones after accepting; the website opens with no dialog.
				var screens = phone.Run("item school_list_view 3", "tap btnWebsite", "tap txtAddress", "dialog positive", "tap txtPhone", "dialog positive");

				// The header shows the school's list name and colour, while the map prompt uses
				// the full name; the phone intent keeps only the digits of the shown number.
				Assert.Contains("[vwColor] RelativeLayout #FFC41E3A\n      [txtName] TextView \"Brookline Acad\"\n      [txtAddress] TextView \"25 Elm Street\\nBrookline, OR 97002\"\n"
					+ "      [txtPhone] TextView \"(503) 555-0120\"\n      [txtDistrict] TextView \"Brookline District\"\n      [txtLeague] TextView \"River Valley League\"", screens[1]);
				Assert.Contains("opened: android.intent.action.VIEW https://brookline-academy.example", screens[2]);
				Assert.Contains("dialog \"Confirm\": \"Do you want to open the map for Brookline Academy?\"", screens[3]);
				Assert.Contains("opened: android.intent.action.VIEW geo:0,0?q=25+Elm+Street", screens[4]);
				Assert.Contains("opened: android.intent.action.VIEW tel:5035550120", screens[6]);
			}
		}

		[Fact]
		public void FavouriteTeamIsKeptOnTheNextLoadAndTheTeamOpens()
		{
			using (var server = new LeagueApiServer())
			using (var phone = new Phone(server))
			{
				// Favouriting the first team of sport 0, going back and reopening the school
				// reloads the list from the server; "child 0 0" then opens that team.
				var screens = phone.Run("item school_list_view 2", "item schoolSportsListVw 0", "tap TeamCell_Vw_Fav 0.0", "back",
					"item school_list_view 2", "item schoolSportsListVw 0", "child schoolSportsListVw 0 0");

				Assert.Contains("0.0: <Icon_Baseball> \"Varsity Baseball\" <star_off>\n      1: <Icon_Basketball> \"Basketball\"", screens[2]);
				Assert.Contains("0.0: <Icon_Baseball> \"Varsity Baseball\" <star_on>", screens[3]);
				// On reload the favourite team is pulled into a leading group marked with the
				// favourite image.
				Assert.Contains("0: <Icon_Baseball> \"Baseball\" <SportCell_Img_Fav>\n      0.0: <Icon_Baseball> \"Varsity Baseball\" <star_on>", screens[6]);
				Assert.Contains("== Team ==", screens[7]);
				Assert.Contains("[toolbar_title] TextView \"Varsity Baseball\"", screens[7]);
			}
		}

		[Fact]
		public void CalendarFiltersByMonthFavouritesAddsToTheDeviceCalendarAndOpensAGame()
		{
			// Every game lies within a few weeks of today, so the month half a year away has none.
			var emptyMonth = (DateTime.Today.Month + 5) % 12 + 1;
			using (var server = new LeagueApiServer())
			using (var phone = new Phone(server))
			{
				// Picking index 0, "All", brings the game back; then one checked game, and later
				// every game, is added to the first device calendar, and finally a game is opened.
				var screens = phone.Run("item school_list_view 2", "tap tab_calendar", "select Cal_Spinner_Months " + emptyMonth, "select Cal_Spinner_Months 0",
					"tap LinearFavContainer 2", "tap Cal_Add", "tap RelativeCheckboxContainer 2", "tap Cal_Btn_Add", "item itemListV 0",
					"tap Cal_Add", "tap Cal_Txt_SelectAll", "tap Cal_Btn_Add", "item itemListV 0", "item SchoolCalendar_Vw_List 2");
				const string game = "2: <Icon_Soccer> \"Boys Soccer\" \"@Ashford HS\" \"Cedar Rdg HS\"";

				Assert.Contains(game, screens[2]);
				Assert.DoesNotContain("Cedar Rdg HS", screens[3]);
				Assert.Contains(game, screens[4]);
				Assert.Contains("<star_on>", screens[5]);
				Assert.Contains("2: <Icon_Soccer> \"Boys Soccer\" <checkbox_blue_on>", screens[7]);
				Assert.Contains("dialog \"Choose a Calendar\"\n  [itemListV] ListView\n    0: \"Personal\" \"device@localhost\"", screens[8]);
				Assert.Contains("content: events +1 calendar_id=\"1\" title=\"Ashford High School vs Cedar Ridge High School\"", screens[9]);
				Assert.Contains("toast: Complete / The selected events have been added to your device's calendar.", screens[9]);
				// The second export writes four events, one of them an update of the event the
				// first export added rather than a second copy.
				var written = screens[13].Split('\n').Where(x => x.StartsWith("content: events")).ToList();
				Assert.Equal(4, written.Count);
				Assert.Single(written, x => x.StartsWith("content: events 1 updated (1)"));
				Assert.Contains("== Game Details ==", screens[14]);
				Assert.Contains("[imgFavIcon] ImageView <star_on>", screens[14]);
			}
		}

		[Fact]
		public void AthleticDirectorContactsStaffByPhoneOrMail()
		{
			using (var server = new LeagueApiServer())
			using (var phone = new Phone(server))
			{
				// Two runs on one phone: the first as a visitor with no Contact button; the second
				// logs in through drawer item 1 as the athletic director, after which the staff
				// row offers Contact.
				var visitor = phone.Run("item school_list_view 2", "tap tab_administrators");
				var screens = phone.Run("menu home", "item drawer_list 1", "type edit_txt_username jmorales", "type edit_txt_password falcons2024", "tap btn_login",
					"menu home", "item drawer_list 0", "item school_list_view 2", "tap tab_administrators", "tap AdminCell_Btn_Contact 3", "dialog 0",
					"tap AdminCell_Btn_Contact 3", "dialog 2");

				Assert.Contains("1: \"ADMINISTRATION\"\n      2: \"Helen Park\" \"PRINCIPAL\"\n      3: \"Jordan Morales\" \"ATHLETIC DIRECTOR\"", visitor[2]);
				Assert.DoesNotContain("\"Contact\"", visitor[2]);
				Assert.Contains("3: \"Jordan Morales\" \"ATHLETIC DIRECTOR\" \"Contact\"", screens[9]);
				// The contact dialog lists work and mobile numbers and a mail address; choice 0
				// dials the work number without its extension, and choice 2 opens a mail sending
				// intent.
				Assert.Contains("dialog \"Contact Jordan Morales\"\n  0: \"Work: (503) 555-0110 Ext. 204\"\n  1: \"Mobile: (503) 555-0112\"\n  2: \"jmorales@ashford-hs.example\"", screens[10]);
				Assert.Contains("opened: android.intent.action.VIEW tel:5035550110", screens[11]);
				Assert.Contains("opened: android.intent.action.SEND type=message/rfc822 android.intent.extra.EMAIL=\"jmorales@ashford-hs.example\"", screens[13]);
			}
		}

		[Fact]
		public async Task AlwaysAsksTheServerOnceAndThenAnswersFromTheCache()
		{
			// Two schools: one answer read as DTOs through Request, the other as raw bytes through
			// the API service's Post.
			var query = new GetSchoolAdministratorsFromApiQuery { ApiSchoolId = 2 };
			var bytesQuery = new GetSchoolAdministratorsFromApiQuery { ApiSchoolId = 1 };
			List<SchoolAdministratorDto> asked = null, cached = null;
			byte[] bytes = null, cachedBytes = null;
			IHttpMediator mediator;
			using (var server = new LeagueApiServer())
			{
				var container = new Container();
				CoreCommonConfiguration.Configure(container, server.ApiUrl, Directory.CreateTempSubdirectory("valdatro").FullName, null, new[] { typeof(AddItemToCacheCommand).Assembly });
				container.RegisterInstance<IConnectivity>(new Connected());
				container.RegisterInstance<IAlertView>(new Alerts());
				mediator = container.GetInstance<IHttpMediator>();
				await mediator.Request(query, x => asked = x, CacheRetrievalOption.Always);
				await ((IApiService)mediator).Post<byte[]>("request/GetSchoolAdministratorsFromApiQuery", bytesQuery, x => bytes = x, CacheRetrievalOption.Always);
			}
			// The server is stopped by now while connectivity still reports connected, yet with
			// CacheRetrievalOption.Always both answers arrive and match the ones fetched online.
			await mediator.Request(query, x => cached = x, CacheRetrievalOption.Always);
			// A byte[] answer comes back from the cache as the same bytes.
			await ((IApiService)mediator).Post<byte[]>("request/GetSchoolAdministratorsFromApiQuery", bytesQuery, x => cachedBytes = x, CacheRetrievalOption.Always);

			Assert.Equal(new[] { "Lang", "Quinn" }, asked.Select(x => x.LastName));
			Assert.Equal(new[] { "Lang", "Quinn" }, cached.Select(x => x.LastName));
			Assert.NotEmpty(bytes);
			Assert.Equal(bytes, cachedBytes);
		}

		[Fact]
		public void StaffAreRankedByRoleAndSportsListFavouriteTeamsFirst()
		{
			var staff = new List<SchoolAdministratorDto>
			{
				new SchoolAdministratorDto { LastName = "Cole", Position = "Coach" },
				new SchoolAdministratorDto { LastName = "Reed", Position = "Band Director" },
				new SchoolAdministratorDto { LastName = "Quinn", Position = "Athletic Director" },
				new SchoolAdministratorDto { LastName = "Lang", Position = "PRINCIPAL" }
			};
			// Expects principal first, athletic director second and the other roles after them,
			// here Cole before Reed, with each row given the school colour and only the final row
			// flagged as last.
			new AdministratorsService().ConfigureAdministrators(new SchoolDto { Color1 = "Gold" }, staff);
			var sports = new List<SchoolSportDto>
			{
				new SchoolSportDto { Name = "Soccer", Teams = new List<TeamDto> { new TeamDto { ListName = "Boys" } } },
				new SchoolSportDto { Name = "Tennis", Teams = new List<TeamDto> { new TeamDto { ListName = "Girls" }, new TeamDto { ListName = "Boys", IsFavorited = true } } }
			};
			// The list gains a leading Tennis entry that holds only the favourited team and has
			// ContainsFavorites set; the original sports follow with that team taken out, so two
			// sports come back as three entries.
			new SportsService().ConfigureSchoolSports(sports);

			Assert.Equal(new[] { "Lang", "Quinn", "Cole", "Reed" }, staff.Select(x => x.LastName));
			Assert.All(staff, x => Assert.Equal("Gold", x.Color));
			Assert.Equal(new[] { false, false, false, true }, staff.Select(x => x.IsLastRow));
			Assert.Equal(new[] { "Tennis:Boys", "Soccer:Boys", "Tennis:Girls" }, sports.SelectMany(x => x.Teams.Select(t => x.Name + ":" + t.ListName)));
			Assert.Equal(new[] { true, false, false }, sports.Select(x => x.ContainsFavorites));
		}
	}
}
