using Android.App;
using Android.Content;
using Android.Net;
using Android.Widget;
using VALDATRO.Mobile.Apps.Common.Services;
using VALDATRO.Mobile.Common.Helpers;
using System;
using System.Collections.Generic;

namespace VALDATRO.Mobile.Droid.Social
{
    /// <summary>
    /// Simple wrapper class to allow simple access to Facebook through native Android Facebook app
    /// if installed onto the Android device.
    /// </summary>
    public class FacebookWrapper
    {
        // Facebook Android Package for easy reference
        private const string FacebookPackage = "com.facebook.katana";

        private readonly Activity parentActivity;

        /// <summary>
        /// Default constructor - pass in the parent activity we will be calling the intent from
        /// </summary>
        /// <param name="parentActivity"></param>
        public FacebookWrapper(Activity parentActivity)
        {
            this.parentActivity = parentActivity;
        }

        #region Share

        /// <summary>
        /// Share content via the Facebook Android native app
        /// </summary>
        /// <param name="message">Content to share</param>
        /// <param name="url">URL to social page that contains the open graph meta data (if applicable)</param>
        public void Share(string title, string message, string url = null)
        {
            if (!FacebookIsInstalled())
            {
                Toast.MakeText(parentActivity, "You must install the Facebook app to share via Facebook.", ToastLength.Short).Show();
                return;
            }

            // share
            var shareContent = BaseSocialShareService.GetOgpUrl(title, message, url, string.Empty);
            var shareIntent = new Intent(); 
            shareIntent.SetAction(Intent.ActionSend);
            // Only the Facebook app can receive this intent; without the check above,
            // StartActivity would find no handler.
            shareIntent.SetPackage(FacebookPackage); // sets this share intent to only go directly to Facebook
            shareIntent.SetType("text/plain");
            shareIntent.PutExtra(Intent.ExtraText, shareContent);
            parentActivity.StartActivity(shareIntent);
        }

        /// <summary>
        /// Call this before using this wrapper to see if Facebook is installed on the Android device at runtime.
        /// </summary>
        public bool FacebookIsInstalled()
        {
            // A null launch intent is taken to mean the package is not installed.
            var launchFb = parentActivity.PackageManager.GetLaunchIntentForPackage(FacebookPackage);
            return launchFb != null;
        }

        #endregion
    }

    /// <summary>
    /// Simple wrapper to allow access to Twitter via the official Twitter "tweet" intent
    /// </summary>
    public class TwitterWrapper
    {
        private readonly Activity parentActivity;
        private const string BaseTweetWebIntentUrl = "https://twitter.com/intent/tweet";

        /// <summary>
        /// Default constructor - pass in the parent activity we will be calling the intent from
        /// </summary>
        /// <param name="parentActivity"></param>
        public TwitterWrapper(Activity parentActivity)
        {
            this.parentActivity = parentActivity;
        }

        #region Share

        /// <summary>
        /// Share content via Twitter
        /// </summary>
        /// <param name="message">Content to share</param>
        /// <param name="url">URL to social page that contains the open graph meta data (if applicable)</param>
        public void Share(string title, string message, string url = null)
        {
            // Empty message or url is left out of the query entirely instead of being sent as an
            // empty parameter. The title is never used.
            var dict = new Dictionary<string, string>();
            if (!string.IsNullOrEmpty(message))
            {
                dict.Add("text", message);
            }
            if (!string.IsNullOrEmpty(url))
            {
                dict.Add("url", url);
            }

            var queryString = QueryStringHelper.ToQueryString(dict);
            // ToQueryString is expected to supply the leading "?" because nothing is added between
            // base and query.
            var tweetUrl = $"{BaseTweetWebIntentUrl}{queryString}";

            // A view intent on the web URL lets Android pick the Twitter app or a browser, so no
            // install check is needed.
            var intent = new Intent(Intent.ActionView, Android.Net.Uri.Parse(tweetUrl));
            parentActivity.StartActivity(intent);
        }

        #endregion
    }
}
