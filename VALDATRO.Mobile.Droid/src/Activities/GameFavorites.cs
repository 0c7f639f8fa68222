using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Torvevik.Core.Mobile.Common.Mediator;
using VALDATRO.Mobile.Apps.Common;
using VALDATRO.Mobile.Apps.Common.Messages;
using VALDATRO.Mobile.Common.Features.Favorites;

namespace VALDATRO.Mobile.Droid.Activities
{
	/// <summary>
	/// Sends game favourites to the server and queues the change for the schedules that show the
	/// games (App.GamesToRefresh, applied when they resume or by onSuccess).
	/// </summary>
	public static class GameFavorites
	{
		public static Task Mark(IHttpMediator httpMediator, List<int> apiGameIds, bool isFavorited, Action onSuccess)
		{
			var command = new MarkFavoriteCommand { UserId = App.User.Id };
			apiGameIds.ForEach(x => command.AddFavorite(new MarkFavoriteDetailsDto { GameApiId = x, IsFavorited = isFavorited }));

			return httpMediator.Execute(command, () =>
			{
				// One entry per game, since the readers match a game with SingleOrDefault.
				App.GamesToRefresh.RemoveAll(x => apiGameIds.Contains(x.ApiGameId));
				App.GamesToRefresh.AddRange(apiGameIds.Select(x => new RefreshSingleGameStatusMessage(x, isFavorited)));
				App.ShouldReloadScheduleTable = true;
				onSuccess?.Invoke();
			});
		}
	}
}
