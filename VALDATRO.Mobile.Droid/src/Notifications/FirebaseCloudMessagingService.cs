using Android.App;

using Firebase.Iid;

using Torvevik.Core.Mobile.Common.PlatformServices;

using VALDATRO.Mobile.Apps.Common;

using static VALDATRO.Mobile.Apps.Common.IoC;

namespace VALDATRO.Mobile.Droid.Notifications
{
    [Service]
    [IntentFilter(new[] { "com.google.firebase.INSTANCE_ID_EVENT" })]
    public class FirebaseCloudMessagingService : FirebaseInstanceIdService
    {
        public override void OnTokenRefresh()
        {
            // The token is kept for the start to send; a refreshed token invalidates the one on
            // file, and with no signed-in user there is nothing to mark.
            Container.GetInstance<IKeyValueStorageService>().Store(AppSettings.DeviceTokenKey, FirebaseInstanceId.Instance.Token);
            if (App.User != null)
            {
                App.User.DeviceTokenSubmitted = false;
            }
        }
    }
}
