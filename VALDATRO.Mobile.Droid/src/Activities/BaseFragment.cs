using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.Content;
using Android.Views;
using Torvevik.Core.Mobile.Common.Mediator;
using Torvevik.Core.Mobile.Droid;
using VALDATRO.Mobile.Apps.Common;
using VALDATRO.Mobile.Apps.Common.Messages;
using VALDATRO.Mobile.Apps.Common.Security;
using VALDATRO.Mobile.Common.Features.Favorites;
using static VALDATRO.Mobile.Apps.Common.IoC;

namespace VALDATRO.Mobile.Droid.Activities
{
	/// <summary>
	/// Base of the screens shown as fragments (drawer items and tabs): the HTTP mediator and the
	/// user, the first load, launching activities and the favourite commands.
	/// </summary>
	public abstract class BaseFragment : BaseSupportFragment
	{
		protected IHttpMediator HttpMediator { get; private set; }
		protected IUserProvider UserProvider { get; private set; }

		/// <summary>
		/// True until GetInitialData has started the first load.
		/// </summary>
		protected bool FirstLaunch { get; private set; }

		protected BaseFragment()
		{
			HttpMediator = Container.GetInstance<IHttpMediator>();
			UserProvider = Container.GetInstance<IUserProvider>();
			FirstLaunch = true;
		}

		protected View GetView(ViewGroup container, int layoutId)
		{
			return Activity.LayoutInflater.Inflate(layoutId, container, false);
		}

		/// <summary>
		/// Loads the data once, on the first call; later loads are the screen's own RefreshData calls.
		/// </summary>
		protected void GetInitialData()
		{
			if (!FirstLaunch)
				return;

			FirstLaunch = false;
			RefreshData();
		}

		protected virtual void RefreshData()
		{
		}

		protected void LaunchIntent<TActivity>(object extra = null) where TActivity : Android.App.Activity
		{
			var intent = new Intent(Activity, typeof(TActivity));
			if (extra != null)
				intent.PutExtra(BaseToolbarActivity.ExtraKey, ParcelHelper.ToString(extra));

			Activity.StartActivity(intent);
		}

		protected void ShowModal(Android.App.DialogFragment dialog)
		{
			dialog.Show(Activity.FragmentManager, dialog.GetType().Name);
		}

		/// <summary>
		/// The launcher answers by showing the athletic director's login, which then logs out.
		/// </summary>
		protected void ForceLogout()
		{
			App.ForceLogout = true;
			Messenger.Publish(new ForceLogoutMessage());
		}

		protected void GameFavoriteTapped(int apiGameId, bool isFavorited, Action onSuccess)
		{
			MultipleGameFavoriteTapped(new List<int> { apiGameId }, isFavorited, onSuccess);
		}

		protected async void MultipleGameFavoriteTapped(List<int> apiGameIds, bool isFavorited, Action onSuccess)
		{
			await GameFavorites.Mark(HttpMediator, apiGameIds, isFavorited, onSuccess);
		}

		protected async void SchoolFavoriteTapped(int apiSchoolId, bool isFavorited, Action onSuccess)
		{
			await MarkFavorite(new MarkFavoriteDetailsDto { SchoolApiId = apiSchoolId, IsFavorited = isFavorited }, onSuccess);
		}

		/// <summary>
		/// The team is sent with its school.
		/// </summary>
		protected async void TeamFavoriteTapped(int apiSchoolId, int apiTeamId, bool isFavorited)
		{
			await MarkFavorite(new MarkFavoriteDetailsDto { SchoolApiId = apiSchoolId, TeamApiId = apiTeamId, IsFavorited = isFavorited }, null);
		}

		Task MarkFavorite(MarkFavoriteDetailsDto favorite, Action onSuccess)
		{
			var command = new MarkFavoriteCommand { UserId = App.User.Id };
			command.AddFavorite(favorite);

			return HttpMediator.Execute(command, () =>
			{
				// The favourites list and the school's sports reload the next time they are shown.
				App.ShouldRefreshSchools = true;
				App.ShouldRefreshSchoolSports = true;
				onSuccess?.Invoke();
			});
		}
	}
}
