/*
 * Wraps AndHUD's shared overlay: two calls show a message on a context, Dismiss hides it.
 */
using System;
using Android.Content;
using AndroidHUD;

public static class Progress
{
    //Progress dialog
    public static void ShowLoading(Context activity)
    {
        // One-minute timeout clears the overlay if Dismiss never runs.
        AndHUD.Shared.Show(activity, "Loading...", -1, maskType: MaskType.Black, timeout: TimeSpan.FromMinutes(1));
    }

    public static void ShowSyncing(Context activity, int progress)
    {
        AndHUD.Shared.Show(activity, "Syncing...", progress);
    }
    
    public static void Dismiss(Context activity)
    {
        AndHUD.Shared.Dismiss(activity);
    }
}
