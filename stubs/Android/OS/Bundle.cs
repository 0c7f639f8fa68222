// Stand-in for Android.OS.Bundle: values by key.
using System.Collections.Generic;

namespace Android.OS
{
	public sealed class Bundle : Java.Lang.Object
	{
		internal readonly Dictionary<string, object> Values = new Dictionary<string, object>();

		public void PutString(string key, string value) { Values[key] = value; }

		public string GetString(string key) { return Get(key) as string; }

		internal void Put(string key, object value) { Values[key] = value; }

		internal object Get(string key) { return Values.TryGetValue(key, out var value) ? value : null; }
	}

	public interface IBinder : Android.Runtime.IJavaObject
	{
	}

	// A window's token.
	internal sealed class Binder : Java.Lang.Object, IBinder
	{
	}
}
