// Stand-in for Firebase.Iid: the device's instance id token (a new one each run) and the service that hears it was (re)made.
using System;
using Android.App;
using Android.Content;

namespace Firebase.Iid
{
	public class FirebaseInstanceId : Java.Lang.Object
	{
		internal const string InstanceIdEvent = "com.google.firebase.INSTANCE_ID_EVENT";

		FirebaseInstanceId() { }

		public static FirebaseInstanceId Instance { get; } = new FirebaseInstanceId();

		public string Token { get; } = Guid.NewGuid().ToString("N");
	}

	public class FirebaseInstanceIdService : Service
	{
		public virtual void OnTokenRefresh() { }

		internal override void HandleIntent(Intent intent)
		{
			if (intent.Action == FirebaseInstanceId.InstanceIdEvent)
				OnTokenRefresh();
		}
	}
}
