using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Support.V4.Widget;
using Android.Views;
using Android.Widget;
using Torvevik.Core.Common.PubSub;
using Torvevik.Core.Mobile.Common.PlatformServices;
using Torvevik.Core.Mobile.Droid.UI.ListViewAdapters;
using VALDATRO.Mobile.Apps.Common;
using VALDATRO.Mobile.Apps.Common.Messages;
using VALDATRO.Mobile.Common.Features.Notifications;
using VALDATRO.Mobile.Common.Features.Security;
using VALDATRO.Mobile.Droid.Activities.Ad;
using VALDATRO.Mobile.Droid.Cells;
using static VALDATRO.Mobile.Apps.Common.IoC;

namespace VALDATRO.Mobile.Droid.Activities
{
	/// <summary>
	/// The app's start: loads the device's user, then shows the drawer's screens, Favorites first.
	/// The drawer offers the athletic director's login, and the AD schedule while logged in.
	/// </summary>
	[Activity(Label = "VALDATRO", MainLauncher = true, ScreenOrientation = ScreenOrientation.Portrait)]
	public class MainActivity : BaseToolbarActivity
	{
		DrawerLayout drawerLayout;
		ListView drawerListVw;
		ObjectCellListViewAdapter<NavigationDrawerItem, NavigationDrawerItemCell> drawerAdapter;
		NavigationDrawerItem favoritesItem;
		NavigationDrawerItem adLoginItem;
		NavigationDrawerItem notificationsItem;
		Subscription<ReloadNavigationDrawerMessage> reloadDrawerSubscription;
		Subscription<ForceLogoutMessage> forceLogoutSubscription;

		public MainActivity() : base(Resource.Layout.activity_main)
		{
		}

		protected override async void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			SupportActionBar.SetDisplayHomeAsUpEnabled(true);

			drawerLayout = FindViewById<DrawerLayout>(Resource.Id.drawer_layout);
			drawerListVw = FindViewById<ListView>(Resource.Id.drawer_list);
			drawerAdapter = new ObjectCellListViewAdapter<NavigationDrawerItem, NavigationDrawerItemCell>(this, new List<NavigationDrawerItem>());
			drawerListVw.Adapter = drawerAdapter;
			drawerListVw.ItemClick += (sender, e) => ShowItem(drawerAdapter[e.Position]);

			favoritesItem = new NavigationDrawerItem { Title = "Favorites", Fragment = FavoritesFragment.NewInstance() };
			adLoginItem = new NavigationDrawerItem { Title = "Athletic Director", Fragment = AdLoginFragment.NewInstance() };
			notificationsItem = new NavigationDrawerItem { Title = "Notifications", Fragment = NotificationsFragment.NewInstance() };

			// Every screen reads App.User, so nothing is shown before the user is loaded or created.
			Progress.ShowLoading(this);
			await UserProvider.GetUser(DeviceType.Android);
			Progress.Dismiss(this);

			// Offline with no user kept from an earlier start there is nothing to show but the offline alert.
			if (App.User == null)
			{
				return;
			}

			// The push token that the instance id service kept is sent at each start until the server has it.
			var deviceToken = Container.GetInstance<IKeyValueStorageService>().GetByKey(AppSettings.DeviceTokenKey);
			if (deviceToken != null && (!App.User.DeviceTokenSubmitted || deviceToken != App.User.DeviceToken))
			{
				await HttpMediator.Execute(new RegisterDeviceTokenCommand { UserId = App.User.Id, DeviceToken = deviceToken });
			}

			ReloadNavigationDrawer();
			ShowItem(favoritesItem);

			// A tapped push notification starts the app with its text in the "notification" extra.
			var notification = Intent.GetStringExtra("notification");
			if (notification != null)
			{
				StartActivity(new Intent(this, typeof(NotificationDetailsActivity)).PutExtra("notification", notification));
			}
		}

		protected override void OnResume()
		{
			base.OnResume();
			reloadDrawerSubscription = Messenger.Subscribe<ReloadNavigationDrawerMessage>(this, x => ReloadNavigationDrawer());
			forceLogoutSubscription = Messenger.Subscribe<ForceLogoutMessage>(this, x => ShowItem(adLoginItem));

			// Set by an athletic director's screen that the server turned away.
			if (App.ForceLogout)
			{
				ShowItem(adLoginItem);
			}
		}

		protected override void OnPause()
		{
			base.OnPause();
			Messenger.Unsubscribe(reloadDrawerSubscription);
			Messenger.Unsubscribe(forceLogoutSubscription);
		}

		/// <summary>
		/// The Up button opens the drawer.
		/// </summary>
		public override bool OnOptionsItemSelected(IMenuItem item)
		{
			if (item.ItemId == global::Android.Resource.Id.Home)
			{
				drawerLayout.OpenDrawer(drawerListVw);
				return true;
			}

			return base.OnOptionsItemSelected(item);
		}

		/// <summary>
		/// A new schedule screen on each login, so it loads the new director's schools.
		/// </summary>
		void ReloadNavigationDrawer()
		{
			var items = new List<NavigationDrawerItem> { favoritesItem, adLoginItem };
			if (App.User.IsAD)
			{
				items.Add(new NavigationDrawerItem { Title = "AD Game Schedule", Fragment = AdGameScheduleFragment.NewInstance() });
			}
			items.Add(notificationsItem);

			drawerAdapter.SetItems(items);
			drawerAdapter.NotifyDataSetChanged();
		}

		void ShowItem(NavigationDrawerItem item)
		{
			SupportFragmentManager.BeginTransaction().Replace(Resource.Id.content_frame, item.Fragment).Commit();
			ToolbarTitle.Text = item.Title;
			drawerLayout.CloseDrawer(drawerListVw);
		}
	}
}
