// Stand-in for the league's web server: the HTTP side of the API that the app's HttpMediator calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using FluentValidation;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json;
using Torvevik.Core.Common.Commands;
using Torvevik.Core.Common.Validation;
using VALDATRO.Mobile.Common.Features.Ad;
using VALDATRO.Mobile.Common.Features.Documents;
using VALDATRO.Mobile.Common.Features.Facilities;
using VALDATRO.Mobile.Common.Features.Favorites;
using VALDATRO.Mobile.Common.Features.Games;
using VALDATRO.Mobile.Common.Features.Infractions;
using VALDATRO.Mobile.Common.Features.Notifications;
using VALDATRO.Mobile.Common.Features.Schools;
using VALDATRO.Mobile.Common.Features.Security;
using VALDATRO.Mobile.Common.Features.Standings;
using VALDATRO.Mobile.Common.Features.Teams;

namespace LeagueApi
{
	/// <summary>
	/// POST /api/execute/{CommandTypeName} and /api/request/{QueryTypeName} with a JSON body, answered
	/// with Newtonsoft.Json as the app reads them (enums as integers, names as declared).
	/// </summary>
	public static class LeagueServer
	{
		static readonly Dictionary<Type, IValidator> validators = typeof(CreateUserCommand).Assembly.GetTypes()
			.Where(t => !t.IsAbstract && t.BaseType != null && t.BaseType.IsGenericType && t.BaseType.GetGenericTypeDefinition() == typeof(AbstractValidator<>))
			.ToDictionary(t => t.BaseType.GetGenericArguments()[0], t => (IValidator)Activator.CreateInstance(t));

		public static void Main(string[] args)
		{
			Create(args).Run();
		}

		/// <summary>
		/// Loopback only: without --urls the server listens on http://127.0.0.1:5080.
		/// </summary>
		public static WebApplication Create(string[] args)
		{
			var builder = WebApplication.CreateBuilder(args);
			if (string.IsNullOrEmpty(builder.Configuration["urls"]))
				builder.WebHost.UseUrls("http://127.0.0.1:5080");
			var league = League.Load(Path.Combine(AppContext.BaseDirectory, "league.json"));
			builder.Services.AddSingleton(league);
			var app = builder.Build();

			var commands = new Dictionary<string, Tuple<Type, Func<object, object>>>();
			var queries = new Dictionary<string, Tuple<Type, Func<object, object>>>();

			Route<CreateUserCommand>(commands, c => new CommandResultBase<UserDto> { Result = league.CreateUser(c) });
			Route<MarkFavoriteCommand>(commands, c => { league.MarkFavorites(c); return new CommandResultBase(); });
			Route<RegisterDeviceTokenCommand>(commands, c => { league.RegisterDeviceToken(c); return new CommandResultBase(); });
			Route<SetNotificationPreferencesCommand>(commands, c => { league.SetNotificationPreferences(c); return new CommandResultBase(); });
			Route<AdLoginCommand>(commands, c => new CommandResultBase<AdLoginResult> { Result = league.Login(c) });
			Route<AdLogoutCommand>(commands, c => new CommandResultBase<AdLoginResult> { Result = league.Logout(c) });
			Route<EditScoreCommand>(commands, c => new CommandResultBase<AuthenticatedResponse> { Result = league.EditScore(c) });
			Route<EditEventCommand>(commands, c => new CommandResultBase<AuthenticatedResponse> { Result = league.EditEvent(c, false) });
			Route<RescheduleEventCommand>(commands, c => new CommandResultBase<AuthenticatedResponse> { Result = league.EditEvent(c, true) });
			Route<PostponeEventCommand>(commands, c => new CommandResultBase<AuthenticatedResponse> { Result = league.Postpone(c) });
			Route<EditRecapCommand>(commands, c => new CommandResultBase<AuthenticatedResponse> { Result = league.EditRecap(c) });

			Route<GetUserQuery>(queries, q => league.GetUser(q.Uid));
			Route<GetAdSchoolTreeQuery>(queries, league.GetSchoolTree);
			Route<GetSearchDtoQuery>(queries, league.GetSearch);
			Route<GetSchoolSportsQuery>(queries, league.GetSchoolSports);
			Route<GetSchoolCalendarFromApiQuery>(queries, q => league.GetGames(q.UserId, g => g.HomeSchoolApiId == q.ApiSchoolId || g.AwaySchoolApiId == q.ApiSchoolId));
			Route<GetScheduleFromApiQuery>(queries, q => league.GetGames(q.UserId, g => g.HomeTeamApiId == q.ApiTeamId || g.AwayTeamApiId == q.ApiTeamId));
			Route<GetTeamStandingsQuery>(queries, q => league.GetStandings(q.ApiTeamId));
			Route<GetRosterFromApiQuery>(queries, q => league.Team(q.ApiTeamId)?.Roster ?? new List<RosterItemDto>());
			Route<GetDocumentsFromApiQuery>(queries, q => league.Team(q.ApiTeamId)?.Documents ?? new List<DocumentDto>());
			Route<GetFacilitiesQuery>(queries, q => league.Facilities);
			Route<GetSchoolAdministratorsFromApiQuery>(queries, q => league.School(q.ApiSchoolId)?.Administrators ?? new List<SchoolAdministratorDto>());
			Route<GetInfractionsFromApiQuery>(queries, q => league.Infractions.Where(x => x.EventId == q.EventId).ToList());
			Route<GetInfractionTypesFromApiQuery>(queries, league.GetInfractionTypes);

			app.MapPost("/api/execute/{name}", context => Answer(context, commands, league));
			app.MapPost("/api/request/{name}", context => Answer(context, queries, league));
			return app;
		}

		static void Route<T>(Dictionary<string, Tuple<Type, Func<object, object>>> routes, Func<T, object> answer)
		{
			routes[typeof(T).Name] = Tuple.Create<Type, Func<object, object>>(typeof(T), request => answer((T)request));
		}

		/// <summary>
		/// A request that its validator in 004 rejects gets 400 with the errors; one naming a user the
		/// league does not know gets 401; an unknown name 404.
		/// </summary>
		static async Task Answer(HttpContext context, Dictionary<string, Tuple<Type, Func<object, object>>> routes, League league)
		{
			Tuple<Type, Func<object, object>> route;
			if (!routes.TryGetValue((string)context.Request.RouteValues["name"], out route))
			{
				context.Response.StatusCode = StatusCodes.Status404NotFound;
				return;
			}

			string body;
			using (var reader = new StreamReader(context.Request.Body))
				body = await reader.ReadToEndAsync();
			var request = JsonConvert.DeserializeObject(body, route.Item1) ?? Activator.CreateInstance(route.Item1);

			object reply;
			IValidator validator;
			var failures = validators.TryGetValue(route.Item1, out validator) ? validator.Validate(new ValidationContext<object>(request)).Errors : null;
			if (failures != null && failures.Any())
			{
				context.Response.StatusCode = StatusCodes.Status400BadRequest;
				reply = new CommandResultBase { Errors = failures.Select(x => new ValidationError { ErrorMessage = x.ErrorMessage }).ToList() };
			}
			else
			{
				try
				{
					lock (league)
						reply = route.Item2(request);
				}
				catch (UnauthorizedAccessException)
				{
					context.Response.StatusCode = StatusCodes.Status401Unauthorized;
					return;
				}
			}

			context.Response.ContentType = "application/json";
			await context.Response.WriteAsync(JsonConvert.SerializeObject(reply));
		}
	}
}
