using Android.Content;
using Torvevik.Core.Mobile.Common.PlatformServices;
using Torvevik.Core.Mobile.Droid.Configuration;

namespace VALDATRO.Mobile.Droid.PlatformServices
{
    /// <summary>
    /// Keeps the values in the app's private shared preferences; a missing key reads as null.
    /// </summary>
    public class KeyValueStorageService : IKeyValueStorageService
    {
        ISharedPreferences Preferences
        {
            get { return AppState.Application.GetSharedPreferences("VALDATRO", FileCreationMode.Private); }
        }

        public string GetByKey(string key)
        {
            return Preferences.GetString(key, null);
        }

        public void Store(string key, string value)
        {
            Preferences.Edit().PutString(key, value).Commit();
        }

        public void Delete(string key)
        {
            Preferences.Edit().Remove(key).Commit();
        }
    }
}
