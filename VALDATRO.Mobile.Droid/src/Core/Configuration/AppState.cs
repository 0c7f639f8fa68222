using Android.App;

namespace Torvevik.Core.Mobile.Droid.Configuration
{
    /// <summary>
    /// Process-wide Android state; the app's start sets Application before any screen reads it.
    /// </summary>
    public static class AppState
    {
        public static Application Application { get; set; }
    }
}
