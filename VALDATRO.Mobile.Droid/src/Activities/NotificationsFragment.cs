/*
 * Builds the switch list from the service's sections over the current preferences. While resumed,
 * it listens for NotificationPreferenceChangedMessage. Each message is applied locally through the
 * service, and then the user's four flags are sent together in one command. The subscription is
 * taken in OnResume and dropped in OnPause, so messages posted while the screen is paused are not
 * handled here.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using Torvevik.Core.Common.PubSub;
using VALDATRO.Mobile.Apps.Common;
using VALDATRO.Mobile.Apps.Common.Messages;
using VALDATRO.Mobile.Apps.Common.Services;
using VALDATRO.Mobile.Common.Features.Notifications;
using VALDATRO.Mobile.Droid.UI;
using static VALDATRO.Mobile.Apps.Common.IoC;

namespace VALDATRO.Mobile.Droid.Activities
{
	/// <summary>
	/// Drawer screen with a switch per notification kind, built from the user's settings; each change
	/// is kept on the user and sent to the server.
	/// </summary>
	public class NotificationsFragment : BaseFragment
	{
		private View view;
		private ListView listVwNotifications;
		private Subscription<NotificationPreferenceChangedMessage> preferenceSubscription;
		private readonly NotificationsService service;

		public static NotificationsFragment NewInstance()
		{
			return new NotificationsFragment();
		}

		public NotificationsFragment()
		{
			service = Container.GetInstance<NotificationsService>();
		}

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			view = GetView(container, Resource.Layout.NotificationsFragment);
			base.OnCreateView(inflater, container, savedInstanceState);

			listVwNotifications = view.FindViewById<ListView>(Resource.Id.listVwNotifications);
			// The sections are built from GetPreferences each time the view is created, so they
			// show the settings as they stand at that moment.
			listVwNotifications.Adapter = new NotificationsListViewAdapter(Activity, service.CreateSections(service.GetPreferences()), () => listVwNotifications);
			return view;
		}

		public override void OnResume()
		{
			base.OnResume();
			preferenceSubscription = Messenger.Subscribe<NotificationPreferenceChangedMessage>(this, PreferenceChanged);
		}

		public override void OnPause()
		{
			base.OnPause();
			Messenger.Unsubscribe(preferenceSubscription);
		}

		async void PreferenceChanged(NotificationPreferenceChangedMessage message)
		{
			// UpdatePreference runs before the command is built, so the command carries App.User's
			// four flags as they stand afterwards, not only the one that changed.
			service.UpdatePreference(message);
			await HttpMediator.Execute(new SetNotificationPreferencesCommand
			{
				UserId = App.User.Id,
				TeamNews = App.User.TeamNews,
				GameBus = App.User.GameBus,
				GameStatus = App.User.GameStatus,
				GameScore = App.User.GameScore
			});
		}
	}
}
