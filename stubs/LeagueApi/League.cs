// Stand-in for the league's server: its data and the work behind each command and query that the app sends.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using VALDATRO.Mobile.Common;
using VALDATRO.Mobile.Common.Features;
using VALDATRO.Mobile.Common.Features.Ad;
using VALDATRO.Mobile.Common.Features.Documents;
using VALDATRO.Mobile.Common.Features.Facilities;
using VALDATRO.Mobile.Common.Features.Favorites;
using VALDATRO.Mobile.Common.Features.Games;
using VALDATRO.Mobile.Common.Features.Infractions;
using VALDATRO.Mobile.Common.Features.Notifications;
using VALDATRO.Mobile.Common.Features.Schools;
using VALDATRO.Mobile.Common.Features.Security;
using VALDATRO.Mobile.Common.Features.Sports;
using VALDATRO.Mobile.Common.Features.Standings;
using VALDATRO.Mobile.Common.Features.Teams;

namespace LeagueApi
{
	public class School : SchoolDto
	{
		public List<SchoolAdministratorDto> Administrators { get; set; } = new List<SchoolAdministratorDto>();
	}

	public class Team : TeamDto
	{
		public int SchoolApiId { get; set; }
		public int SportId { get; set; }
		public List<RosterItemDto> Roster { get; set; } = new List<RosterItemDto>();
		public List<DocumentDto> Documents { get; set; } = new List<DocumentDto>();
	}

	/// <summary>
	/// In league.json a game's date is Day days from the day the server starts, at Time; bus times are on that day.
	/// </summary>
	public class Game
	{
		public int ApiId { get; set; }
		public int HomeTeamApiId { get; set; }
		public int AwayTeamApiId { get; set; }
		public int FacilityId { get; set; }
		public int Day { get; set; }
		public TimeSpan Time { get; set; }
		public TimeSpan? HomeBus { get; set; }
		public TimeSpan? AwayBus { get; set; }
		public DateTime DateTime { get; set; }
		public DateTime HomeBusDateTime { get; set; }
		public DateTime AwayBusDateTime { get; set; }
		public decimal? HomeScore { get; set; }
		public decimal? AwayScore { get; set; }
		public string GameType { get; set; }
		public bool LowScoreWins { get; set; }
		public string Recap { get; set; }
		public bool IsPostponed { get; set; }
	}

	public class AthleticDirector
	{
		public string Username { get; set; }
		public string Password { get; set; }
		public List<int> SchoolApiIds { get; set; } = new List<int>();
	}

	public class User : UserDto
	{
		public HashSet<int> Schools { get; } = new HashSet<int>();
		public HashSet<int> Teams { get; } = new HashSet<int>();
		public HashSet<int> Games { get; } = new HashSet<int>();
		public HashSet<int> Sports { get; } = new HashSet<int>();
	}

	public class League
	{
		/// <summary>
		/// Users exist only in this list, so each run starts with none, and ids come from the count
		/// plus one.
		/// </summary>
		readonly List<User> users = new List<User>();

		public List<FacilityDto> Facilities { get; set; }
		public List<SportDto> Sports { get; set; }
		public List<School> Schools { get; set; }
		public List<Team> Teams { get; set; }
		public List<Game> Games { get; set; }
		public List<InfractionTypeDto> InfractionTypes { get; set; }
		public List<InfractionDto> Infractions { get; set; } = new List<InfractionDto>();
		public List<AthleticDirector> AthleticDirectors { get; set; }

		public static League Load(string path)
		{
			var league = JsonConvert.DeserializeObject<League>(File.ReadAllText(path));
			foreach (var game in league.Games)
			{
				// Dates are fixed relative to the host's current day: Day -1 with Time 19:00
				// becomes yesterday at 19:00. The same league.json therefore yields both past and
				// upcoming games on any run.
				var day = DateTime.SpecifyKind(DateTime.Today.AddDays(game.Day), DateTimeKind.Unspecified);
				game.DateTime = day + game.Time;
				game.HomeBusDateTime = game.HomeBus.HasValue ? day + game.HomeBus.Value : DateTime.MinValue;
				game.AwayBusDateTime = game.AwayBus.HasValue ? day + game.AwayBus.Value : DateTime.MinValue;
			}
			return league;
		}

		public School School(int apiId) => Schools.FirstOrDefault(x => x.ApiId == apiId);

		public Team Team(int apiId) => Teams.FirstOrDefault(x => x.ApiId == apiId);

		/// <summary>
		/// A copy of the item as the DTO type, without the store's own fields.
		/// </summary>
		static T As<T>(object item) => JObject.FromObject(item).ToObject<T>();

		static T Favorite<T>(T item, HashSet<int> favorites, int id) where T : IFavoritable
		{
			item.IsFavorited = favorites != null && favorites.Contains(id);
			return item;
		}

		public User FindUser(int id) => users.FirstOrDefault(x => x.Id == id);

		/// <summary>
		/// A change for a user that the league does not know is refused as unauthorized.
		/// </summary>
		User KnownUser(int id) => FindUser(id) ?? throw new UnauthorizedAccessException();

		#region Users and favourites

		public UserDto CreateUser(CreateUserCommand command)
		{
			if (!users.Any(x => x.Uid == command.Uid))
				users.Add(new User { Id = users.Count + 1, Uid = command.Uid, TeamNews = true, GameBus = true, GameStatus = true, GameScore = true });
			return GetUser(command.Uid);
		}

		/// <summary>
		/// Null for a Uid the league does not know, so the app creates a new user.
		/// </summary>
		public UserDto GetUser(string uid)
		{
			var user = users.FirstOrDefault(x => x.Uid == uid);
			if (user == null)
				return null;
			user.HasFavorites = user.Schools.Any() || user.Teams.Any() || user.Games.Any() || user.Sports.Any();
			return As<UserDto>(user);
		}

		/// <summary>
		/// Each entry names its item by the most specific id it carries: a game, else a team, else a school, else a sport.
		/// </summary>
		public void MarkFavorites(MarkFavoriteCommand command)
		{
			var user = KnownUser(command.UserId);
			foreach (var favorite in command.Favorites)
			{
				var set = favorite.GameApiId.HasValue ? user.Games : favorite.TeamApiId.HasValue ? user.Teams : favorite.SchoolApiId.HasValue ? user.Schools : favorite.SportId.HasValue ? user.Sports : null;
				var id = favorite.GameApiId ?? favorite.TeamApiId ?? favorite.SchoolApiId ?? favorite.SportId ?? 0;
				if (set != null && favorite.IsFavorited)
					set.Add(id);
				else if (set != null)
					set.Remove(id);
			}
		}

		public void RegisterDeviceToken(RegisterDeviceTokenCommand command)
		{
			var user = KnownUser(command.UserId);
			user.DeviceToken = command.DeviceToken;
			user.DeviceTokenSubmitted = true;
		}

		public void SetNotificationPreferences(SetNotificationPreferencesCommand command)
		{
			var user = KnownUser(command.UserId);
			user.TeamNews = command.TeamNews;
			user.GameBus = command.GameBus;
			user.GameStatus = command.GameStatus;
			user.GameScore = command.GameScore;
		}

		#endregion

		#region Schools, teams and games

		public SearchDto GetSearch(GetSearchDtoQuery query)
		{
			var user = FindUser(query.UserId);
			return new SearchDto
			{
				Schools = Schools.Select(x => Favorite(As<SchoolDto>(x), user?.Schools, x.ApiId)).ToList(),
				Sports = Sports.Select(x => Favorite(As<SportDto>(x), user?.Sports, x.Id)).ToList()
			};
		}

		/// <summary>
		/// The sports in which the school has teams, each with those teams.
		/// </summary>
		public List<SchoolSportDto> GetSchoolSports(GetSchoolSportsQuery query)
		{
			var user = FindUser(query.UserId);
			var result = new List<SchoolSportDto>();
			foreach (var sport in Sports)
			{
				var teams = Teams.Where(x => x.SchoolApiId == query.ApiSchoolId && x.SportId == sport.Id).Select(x => Favorite(As<TeamDto>(x), user?.Teams, x.ApiId)).ToList();
				if (teams.Any())
					result.Add(Favorite(new SchoolSportDto { Id = sport.Id, Name = sport.Name, ContainsFavorites = teams.Any(x => x.IsFavorited), Teams = teams }, user?.Sports, sport.Id));
			}
			return result;
		}

		/// <summary>
		/// Games come in the order they are played.
		/// </summary>
		public List<GameDto> GetGames(int userId, Func<GameDto, bool> filter)
		{
			var user = FindUser(userId);
			return Games.Select(x => ToDto(x, user)).Where(filter).OrderBy(x => x.DateTime).ToList();
		}

		/// <summary>
		/// A game is past once its start time has gone by.
		/// </summary>
		GameDto ToDto(Game game, User user)
		{
			Team home = Team(game.HomeTeamApiId), away = Team(game.AwayTeamApiId);
			School homeSchool = School(home.SchoolApiId), awaySchool = School(away.SchoolApiId);
			return new GameDto
			{
				ApiId = game.ApiId,
				HomeTeamApiId = home.ApiId,
				AwayTeamApiId = away.ApiId,
				HomeSchoolApiId = homeSchool.ApiId,
				AwaySchoolApiId = awaySchool.ApiId,
				HomeSchool = homeSchool.Name,
				HomeSchoolLogo = homeSchool.LogoUrl,
				HomeSchoolColor = homeSchool.Color1,
				AwaySchool = awaySchool.Name,
				AwaySchoolLogo = awaySchool.LogoUrl,
				AwaySchoolColor = awaySchool.Color1,
				TeamTypeName = home.TypeName,
				GameType = game.GameType,
				HomeScore = (int?)game.HomeScore,
				AwayScore = (int?)game.AwayScore,
				HomeScoreDecimal = game.HomeScore,
				AwayScoreDecimal = game.AwayScore,
				LowScoreWins = game.LowScoreWins,
				Recap = game.Recap,
				DateType = game.DateTime < DateTime.Now ? GameDateType.Past : GameDateType.Upcoming,
				DateTime = game.DateTime,
				HomeBusDateTime = game.HomeBusDateTime,
				AwayBusDateTime = game.AwayBusDateTime,
				Facility = Facilities.FirstOrDefault(x => x.ApiId == game.FacilityId),
				IsFavorited = user != null && user.Games.Contains(game.ApiId),
				IsPostponed = game.IsPostponed
			};
		}

		/// <summary>
		/// The teams of the same sport and league, with records counted from the scored games.
		/// </summary>
		public List<StandingDto> GetStandings(int apiTeamId)
		{
			var team = Team(apiTeamId);
			if (team == null)
				return new List<StandingDto>();
			var scored = Games.Where(x => x.HomeScore.HasValue && x.AwayScore.HasValue).ToList();
			var standings = Teams.Where(x => x.SportId == team.SportId && x.League == team.League).Select(x =>
			{
				var overall = Record(x.ApiId, scored);
				var league = Record(x.ApiId, scored.Where(g => g.GameType == "League"));
				return new StandingDto
				{
					ApiTeamId = x.ApiId, League = x.League, SchoolName = School(x.SchoolApiId).Name, CurrentTeamId = apiTeamId,
					LeagueWins = league[0], LeagueLosses = league[1], LeagueTies = league[2], LeaguePointsFor = league[3], LeaguePointsAgainst = league[4], LeagueWinPct = Percent(league),
					OverallWins = overall[0], OverallLosses = overall[1], OverallTies = overall[2], OverallPointsFor = overall[3], OverallPointsAgainst = overall[4], OverallWinPct = Percent(overall)
				};
			}).OrderByDescending(x => x.LeagueWinPctDbl).ThenByDescending(x => x.OverallWinPctDbl).ToList();
			for (var i = 0; i < standings.Count; i++)
				standings[i].Ranking = i + 1;
			return standings;
		}

		/// <summary>
		/// Wins, losses, ties, points for and points against of one team in the given games.
		/// </summary>
		static int[] Record(int apiTeamId, IEnumerable<Game> games)
		{
			var record = new int[5];
			foreach (var game in games.Where(x => x.HomeTeamApiId == apiTeamId || x.AwayTeamApiId == apiTeamId))
			{
				var isHome = game.HomeTeamApiId == apiTeamId;
				decimal own = isHome ? game.HomeScore.Value : game.AwayScore.Value, other = isHome ? game.AwayScore.Value : game.HomeScore.Value;
				record[own == other ? 2 : (own > other) != game.LowScoreWins ? 0 : 1]++;
				// Points are cast to int, so a fractional score such as 10.5 adds 10 to the
				// totals.
				record[3] += (int)own;
				record[4] += (int)other;
			}
			return record;
		}

		static string Percent(int[] record)
		{
			var played = record[0] + record[1] + record[2];
			// This stub's fixed formula counts a tie as half a win. For example, 3 wins, 1 loss
			// and 2 ties give (3 + 1) * 100 / 6 = 66.7.
			return played == 0 ? "0.0" : ((record[0] + record[2] / 2.0) * 100 / played).ToString("0.0", CultureInfo.InvariantCulture);
		}

		#endregion

		#region Athletic director

		AthleticDirector Director(IAuthenticated credentials) => AthleticDirectors.FirstOrDefault(x => x.Username == credentials.Username && x.Password == credentials.Password);

		public AdLoginResult Login(AdLoginCommand command)
		{
			var user = KnownUser(command.UserId);
			user.IsAD = Director(command) != null;
			return new AdLoginResult { Success = user.IsAD };
		}

		public AdLoginResult Logout(AdLogoutCommand command)
		{
			KnownUser(command.UserId).IsAD = false;
			return new AdLoginResult { Success = true };
		}

		public AuthenticatedResponse<SchoolTreeDto> GetSchoolTree(GetAdSchoolTreeQuery query)
		{
			var director = Director(query);
			var response = new AuthenticatedResponse<SchoolTreeDto> { Authenticated = director != null, Success = director != null };
			if (director != null)
				response.Data = Schools.Where(x => director.SchoolApiIds.Contains(x.ApiId)).Select(x => new SchoolTreeDto
				{
					ApiId = x.ApiId,
					Name = x.Name,
					Teams = Teams.Where(t => t.SchoolApiId == x.ApiId).Select(t => new TeamTreeDto { ApiId = t.ApiId, Name = t.ListName + " " + t.Season }).ToList()
				}).ToList();
			return response;
		}

		public AuthenticatedResponse<InfractionTypeDto> GetInfractionTypes(GetInfractionTypesFromApiQuery query)
		{
			var authenticated = Director(query) != null;
			return new AuthenticatedResponse<InfractionTypeDto> { Authenticated = authenticated, Success = authenticated, Data = authenticated ? InfractionTypes : null };
		}

		/// <summary>
		/// Checks the credentials and that the game is one of the director's schools' before the edit,
		/// which answers an error message or null.
		/// </summary>
		AuthenticatedResponse EditGame(IAuthenticated credentials, int apiGameId, Func<Game, AthleticDirector, string> edit)
		{
			var director = Director(credentials);
			if (director == null)
				return new AuthenticatedResponse { Authenticated = false, Message = "The username or password is incorrect." };
			var game = Games.FirstOrDefault(x => x.ApiId == apiGameId);
			var error = game == null ? "The game does not exist."
				: !director.SchoolApiIds.Contains(Team(game.HomeTeamApiId).SchoolApiId) && !director.SchoolApiIds.Contains(Team(game.AwayTeamApiId).SchoolApiId) ? "The game is not one of your schools' games."
				: edit(game, director);
			return new AuthenticatedResponse { Authenticated = true, Success = error == null, Message = error };
		}

		public AuthenticatedResponse EditScore(EditScoreCommand command)
		{
			return EditGame(command, command.GameApiId, (game, director) =>
			{
				decimal home, away;
				if (!decimal.TryParse(command.HomeScore, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out home) || !decimal.TryParse(command.AwayScore, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out away))
					return "The scores must be numbers.";
				game.HomeScore = home;
				game.AwayScore = away;
				game.LowScoreWins = command.LowScoreWins;
				RecordInfractions(game, game.HomeTeamApiId, command.HomeInfractions);
				RecordInfractions(game, game.AwayTeamApiId, command.AwayInfractions);
				return null;
			});
		}

		/// <summary>
		/// A deleted entry removes the infraction of that person and type; any other replaces it. Deleted entries go
		/// first, as an edit comes as the edited entry and a deleted copy of the old one.
		/// </summary>
		void RecordInfractions(Game game, int apiTeamId, List<InfractionDto> infractions)
		{
			foreach (var infraction in infractions.OrderBy(x => !x.IsDeleted))
			{
				var teamId = infraction.TeamId != 0 ? infraction.TeamId : apiTeamId;
				Infractions.RemoveAll(x => x.EventId == game.ApiId && x.TeamId == teamId && x.ApiPersonId == infraction.ApiPersonId && x.ApiTypeId == infraction.ApiTypeId);
				if (infraction.IsDeleted)
					continue;
				var stored = infraction.Clone();
				stored.EventId = game.ApiId;
				stored.TeamId = teamId;
				stored.Date = game.DateTime;
				stored.LeagueGame = game.GameType == "League";
				stored.HasChanges = false;
				Infractions.Add(stored);
			}
		}

		/// <summary>
		/// Moves the game to the new date, time and facility; the bus time set is the director's own school's.
		/// </summary>
		public AuthenticatedResponse EditEvent(EditEventCommand command, bool reschedule)
		{
			return EditGame(command, command.ApiGameId, (game, director) =>
			{
				if (command.FacilityId.HasValue && !Facilities.Any(x => x.ApiId == command.FacilityId.Value))
					return "The facility does not exist.";
				var day = (command.NewDate ?? game.DateTime).Date;
				game.DateTime = day + (command.NewTime ?? game.DateTime).TimeOfDay;
				game.FacilityId = command.FacilityId ?? game.FacilityId;
				var bus = command.NewBusTime.HasValue ? day + command.NewBusTime.Value.TimeOfDay : DateTime.MinValue;
				if (director.SchoolApiIds.Contains(Team(game.HomeTeamApiId).SchoolApiId))
					game.HomeBusDateTime = bus;
				else
					game.AwayBusDateTime = bus;
				game.IsPostponed = game.IsPostponed && !reschedule;
				return null;
			});
		}

		public AuthenticatedResponse Postpone(PostponeEventCommand command)
		{
			return EditGame(command, command.ApiGameId, (game, director) =>
			{
				game.IsPostponed = true;
				return null;
			});
		}

		public AuthenticatedResponse EditRecap(EditRecapCommand command)
		{
			return EditGame(command, command.ApiGameId, (game, director) =>
			{
				game.Recap = command.Recap;
				return null;
			});
		}

		#endregion
	}
}
