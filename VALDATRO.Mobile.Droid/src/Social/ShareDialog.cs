/*
 * Shows a two-item chooser titled menuTitle and sends the title, message and optional URL to the
 * Facebook or Twitter wrapper the user picks.
 */
using Android.App;
using VALDATRO.Mobile.Apps.Common.Services;

namespace VALDATRO.Mobile.Droid.Social
{
    /// <summary>
    /// Lets the user pick Facebook or Twitter to share a title and message.
    /// </summary>
    public static class ShareDialog
    {
        public static void Show(Activity activity, string menuTitle, string title, string message, string url = null)
        {
            var builder = new AlertDialog.Builder(activity);
            builder.SetTitle(menuTitle);
            builder.SetItems(new[] { SocialShareTypes.Facebook, SocialShareTypes.Twitter }, (sender, e) =>
            {
                // e.Which is the index of the picked item in the array passed to SetItems. Index 0
                // is Facebook and any other index is Twitter, so reordering that array means
                // changing this test.
                if (e.Which == 0)
                {
                    new FacebookWrapper(activity).Share(title, message, url);
                }
                else
                {
                    new TwitterWrapper(activity).Share(title, message, url);
                }
            });
            builder.Create().Show();
        }
    }
}
