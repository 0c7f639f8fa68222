/*
 * Keeps the app-wide SimpleInjector container in a static property and adds extension methods that
 * set it up. RegisterCommonVALDATRO registers each shared service as its own concrete type and
 * binds IUserProvider and ILogger to their implementations. ConfigureReachability resolves
 * IConnectivity, which is not registered here. It has to be registered before that call, or
 * GetInstance throws.
 */
using SimpleInjector;
using VALDATRO.Mobile.Common;
using VALDATRO.Mobile.Apps.Common.Services;
using Torvevik.Core.Common.PubSub;
using VALDATRO.Mobile.Apps.Common.Security;
using VALDATRO.Mobile.Common.Features.Notifications;
using VALDATRO.Mobile.Common.Features.Infractions;
using VALDATRO.Mobile.Common.Features.Standings;
using VALDATRO.Mobile.Common.Features.Documents;
using VALDATRO.Mobile.Common.Features.Schools;
using VALDATRO.Mobile.Common.Features.Sports;
using VALDATRO.Mobile.Common.Features.Favorites;

using Plugin.Connectivity.Abstractions;
using VALDATRO.Mobile.Apps.Common.Logging;
using VALDATRO.Mobile.Apps.Common.Features.Logging;

namespace VALDATRO.Mobile.Apps.Common
{
	public class IoC
	{
		public static Container Container { get; set; }
	}

	public static class IoCExtensions
	{
		public static void RegisterCommonVALDATRO(this Container container)
		{
			// Register<T>() with no lifestyle argument uses the container's default lifestyle,
			// which is transient unless the container is configured otherwise.
			container.Register<AdministratorsService>();
			container.Register<ContactService>();
			container.Register<BaseSocialShareService>();
			container.Register<FavoritesService>();
			container.Register<InfractionsService>();
			container.Register<NotificationsService>();
			container.Register<SchoolHeaderService>();
			container.Register<SportsService>();
			container.Register<StandingsService>();
			container.Register<TeamDocumentsService>();
			container.Register<TeamRosterService>();
			container.Register<TeamScheduleService>();
			container.Register<TeamScoreboardService>();
			container.Register<GameCellService>();
			container.Register<AdEditScoreService>();
			container.Register<AdEditEventService>();
			container.Register<SchoolCalendarService>();
			container.Register<AdTeamSelectService>();
			container.Register<AddToCalendarService>();
			container.Register<AdFacilitySelectService>();
			container.Register<RecapService>();

			container.Register<IUserProvider, UserProvider>();
			container.Register<ILogger, AppCenterLogger>();
		}

		public static void ConfigureReachability(this Container container)
		{
			var connection = container.GetInstance<IConnectivity>();
			// Probes the backend host on port 80 with a 5000 millisecond timeout. The returned
			// result is not awaited or stored here.
			connection.IsRemoteReachable("https://app-backend.example/api/", 80, 5000);
		}
	}
}
