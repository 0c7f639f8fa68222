// Stand-in for Android.Content.Intent: an action, data, type, package, extras, or the activity class to start.
using System;
using System.Linq;
using Android.OS;

namespace Android.Content
{
	public class Intent : Java.Lang.Object
	{
		public const string ActionMain = "android.intent.action.MAIN";
		public const string ActionView = "android.intent.action.VIEW";
		public const string ActionSend = "android.intent.action.SEND";
		public const string ExtraText = "android.intent.extra.TEXT";
		public const string ExtraEmail = "android.intent.extra.EMAIL";

		internal readonly Bundle Extras = new Bundle();

		public Intent() { }

		public Intent(string action) { Action = action; }

		public Intent(string action, Android.Net.Uri uri)
		{
			Action = action;
			Data = uri;
		}

		public Intent(Context packageContext, System.Type type) { Component = type; }

		// The activity class this intent starts, null for an action for other apps.
		internal System.Type Component { get; }

		public string Action { get; private set; }

		public Android.Net.Uri Data { get; }

		public string Type { get; private set; }

		public string Package { get; private set; }

		public Intent SetAction(string action)
		{
			Action = action;
			return this;
		}

		public Intent SetPackage(string packageName)
		{
			Package = packageName;
			return this;
		}

		public Intent SetType(string type)
		{
			Type = type;
			return this;
		}

		public Intent PutExtra(string name, string value)
		{
			Extras.Put(name, value);
			return this;
		}

		public Intent PutExtra(string name, string[] value)
		{
			Extras.Put(name, value);
			return this;
		}

		public string GetStringExtra(string name)
		{
			return Extras.Get(name) as string;
		}

		// How an intent for another app shows on the device: "android.intent.action.VIEW tel:555 type=... package=... extra=...".
		public override string ToString()
		{
			var text = Action + (Data == null ? "" : " " + Data);
			if (Type != null)
				text += " type=" + Type;
			if (Package != null)
				text += " package=" + Package;
			foreach (var extra in Extras.Values)
				text += " " + extra.Key + "=\"" + (extra.Value is string[] list ? string.Join(", ", list) : Convert.ToString(extra.Value)) + "\"";
			return text;
		}
	}
}
