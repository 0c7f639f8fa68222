/*
 * Builds non-cancelable Android alert dialogs with two buttons, whose labels come from
 * BaseAlertBuilder for the given AlertResponseType. The two overloads differ only in the confirm
 * callback: an awaited Func<Task> or a plain Action. The negative button adds nothing to the
 * dialog's own dismissal. Callers must show the returned dialog themselves.
 */
using System;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using VALDATRO.Mobile.Apps.Common.UI;
using VALDATRO.Mobile.Common;

namespace VALDATRO.Mobile.Droid.UI
{
    public static class AlertBuilder
    {
        public static AlertDialog CreateAlertView(Activity context, string title, string message, AlertResponseType response, Func<Task> confirmFunc)
        {
            var positive = BaseAlertBuilder.GetPositiveString(response);
            var negative = BaseAlertBuilder.GetNegativeString(response);

            var builder = new Android.App.AlertDialog.Builder(context);

            // Because the dialog is not cancelable, back and outside taps cannot close it; the
            // user must choose a button.
            builder.SetCancelable(false);
            builder.SetTitle(title);
            builder.SetMessage(message);
            // The async lambda becomes the click handler, which returns to Android before the task
            // from confirmFunc completes.
            builder.SetPositiveButton(positive, async (senderAlert, args) =>
            {
                await confirmFunc();
            });
            builder.SetNegativeButton(negative, (senderAlert, args) =>
            {
                return;
            });

            return builder.Create();
        }

        public static AlertDialog CreateAlertView(Activity context, string title, string message, AlertResponseType response, Action confirmAction)
        {
            var positive = BaseAlertBuilder.GetPositiveString(response);
            var negative = BaseAlertBuilder.GetNegativeString(response);

            var builder = new Android.App.AlertDialog.Builder(context);

            builder.SetCancelable(false);
            builder.SetTitle(title);
            builder.SetMessage(message);
            builder.SetPositiveButton(positive, (senderAlert, args) =>
            {
                confirmAction();
            });
            builder.SetNegativeButton(negative, (senderAlert, args) =>
            {
                return;
            });

            return builder.Create();
        }
    }
}
