/*
 * Shows alerts and errors as long toasts on the application context from AppState, which must be
 * set before either method runs.
 */
using Android.Widget;
using Torvevik.Core.Mobile.Common.PlatformServices;
using Torvevik.Core.Mobile.Droid.Configuration;

namespace VALDATRO.Mobile.Droid.PlatformServices
{
    /// <summary>
    /// Shows alerts as toasts, which need no screen to belong to.
    /// </summary>
    public class AlertView : IAlertView
    {
        public void Show(string title, string message, string cancelTitle = "OK", params string[] otherButtons)
        {
            // Title and message become two lines of one toast, e.g. "Saved" and "Done" show as
            // "Saved\nDone".
            Toast.MakeText(AppState.Application, $"{title}\n{message}", ToastLength.Long).Show();
        }

        public void ShowError(string message, string cancelTitle = "OK")
        {
            Toast.MakeText(AppState.Application, message, ToastLength.Long).Show();
        }
    }
}
