// Stand-in for Firebase.Iid: the app's instance id token (made once, kept in the app's data folder) and the service that hears it was (re)made.
using System;
using System.IO;
using Android.App;
using Android.Content;

namespace Firebase.Iid
{
	public class FirebaseInstanceId : Java.Lang.Object
	{
		internal const string InstanceIdEvent = "com.google.firebase.INSTANCE_ID_EVENT";

		FirebaseInstanceId() { }

		public static FirebaseInstanceId Instance { get; } = new FirebaseInstanceId();

		public string Token
		{
			get
			{
				var file = Path.Combine(ActivityThread.DataDir, "instance_id");
				if (!File.Exists(file))
				{
					Directory.CreateDirectory(ActivityThread.DataDir);
					File.WriteAllText(file, Guid.NewGuid().ToString("N"));
				}
				return File.ReadAllText(file);
			}
		}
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
