// Stand-in for Android.Content.ISharedPreferences: named key/value stores, kept as files in the app's data folder.
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using Android.App;

namespace Android.Content
{
	public interface ISharedPreferences : Android.Runtime.IJavaObject
	{
		string GetString(string key, string defValue);

		ISharedPreferencesEditor Edit();
	}

	public interface ISharedPreferencesEditor : Android.Runtime.IJavaObject
	{
		ISharedPreferencesEditor PutString(string key, string value);

		ISharedPreferencesEditor Remove(string key);

		bool Commit();
	}

	internal sealed class SharedPreferences : Java.Lang.Object, ISharedPreferences
	{
		static readonly Dictionary<string, SharedPreferences> all = new Dictionary<string, SharedPreferences>();
		readonly Dictionary<string, string> values;
		readonly string file;

		SharedPreferences(string name)
		{
			file = Path.Combine(ActivityThread.DataDir, "shared_prefs", name + ".json");
			values = File.Exists(file) ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(file)) : new Dictionary<string, string>();
		}

		internal static SharedPreferences Get(string name)
		{
			lock (all)
			{
				if (!all.TryGetValue(name, out var preferences))
					all[name] = preferences = new SharedPreferences(name);
				return preferences;
			}
		}

		public string GetString(string key, string defValue)
		{
			lock (values)
				return values.TryGetValue(key, out var value) ? value : defValue;
		}

		public ISharedPreferencesEditor Edit() { return new Editor(this); }

		// Changes wait for Commit, as on Android; a null value removes the key.
		sealed class Editor : Java.Lang.Object, ISharedPreferencesEditor
		{
			readonly SharedPreferences preferences;
			readonly Dictionary<string, string> changes = new Dictionary<string, string>();

			public Editor(SharedPreferences preferences) { this.preferences = preferences; }

			public ISharedPreferencesEditor PutString(string key, string value)
			{
				changes[key] = value;
				return this;
			}

			public ISharedPreferencesEditor Remove(string key)
			{
				changes[key] = null;
				return this;
			}

			public bool Commit()
			{
				lock (preferences.values)
				{
					foreach (var change in changes)
					{
						if (change.Value == null)
							preferences.values.Remove(change.Key);
						else
							preferences.values[change.Key] = change.Value;
					}
					Directory.CreateDirectory(Path.GetDirectoryName(preferences.file));
					// Android's commit returns false when the file cannot be written, but this
					// stub always returns true and lets any File.WriteAllText exception escape
					// instead.
					File.WriteAllText(preferences.file, JsonSerializer.Serialize(preferences.values));
				}
				changes.Clear();
				return true;
			}
		}
	}
}
