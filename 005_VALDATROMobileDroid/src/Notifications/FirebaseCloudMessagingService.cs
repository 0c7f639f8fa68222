using Android.App;

using Firebase.Iid;

using VALDATRO.Mobile.Apps.Common;

namespace VALDATRO.Mobile.Droid.Notifications
{
    [Service]
    [IntentFilter(new[] { "com.google.firebase.INSTANCE_ID_EVENT" })]
    public class FirebaseCloudMessagingService : FirebaseInstanceIdService
    {
        public override void OnTokenRefresh()
        {
            // A refreshed token invalidates the one on file; with no signed-in user there is
            // nothing to mark, so the refresh is ignored.
            if (App.User != null)
            {
                App.User.DeviceTokenSubmitted = false;
            }
        }
    }
}
