/*
 * Declares platform alert dialogs and error alerts whose cancel label defaults to OK.
 */
namespace Torvevik.Core.Mobile.Common.PlatformServices
{
    public interface IAlertView
    {
        void Show(string title, string message, string cancelTitle = "OK", params string[] otherButtons);
        void ShowError(string message, string cancelTitle = "OK");
    }
}
