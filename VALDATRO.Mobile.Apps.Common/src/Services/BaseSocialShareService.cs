/*
 * Builds user-facing status messages for a social post, and a share URL that carries Open Graph
 * data as query parameters. Each of the three message methods puts the service name into a fixed
 * sentence. GetOgpUrl is static and needs no instance.
 */
using System;
using System.Collections.Generic;
using VALDATRO.Mobile.Common.Helpers;


namespace VALDATRO.Mobile.Apps.Common.Services
{
	public class BaseSocialShareService
	{
		public string GetSocialSuccessMessage (string serviceKind)
		{
			return string.Format ("Your message has been posted to {0}.", serviceKind);
		}

		public string GetSocialFailureMessage (string serviceKind)
		{
			return string.Format ("An error occured while posting to {0}. Please verify if your message went through.", serviceKind);
		}

		public string GetAuthenticationFailureMessage (string serviceKind)
		{
			return string.Format ("Failed to authenticate with {0}. Please check your credentials and try again.", serviceKind);
		}

		// Returns a url that makes the title / description available to Open Graph consumers
		public static string GetOgpUrl (string title, string description, string redirect, string imageUrl)
		{
			// Only non-empty inputs become parameters. Redirect and imageUrl are percent-encoded
			// here, before the dictionary reaches QueryStringHelper.
			var dict = new Dictionary<string, string> ();

			if (!string.IsNullOrEmpty (title)) {
				dict.Add ("title", title);
			}

			if (!string.IsNullOrEmpty (description)) {
				dict.Add ("description", description);
			}

			if (!string.IsNullOrEmpty (redirect)) {
				dict.Add ("redirect", Uri.EscapeDataString(redirect));
			}

			if (!string.IsNullOrEmpty (imageUrl)) {
				dict.Add ("imageUrl", Uri.EscapeDataString(imageUrl));
			}

			// A fresh GUID is added on every call, so identical inputs still give a different URL
			// each time.
			dict.Add ("fbrefresh", Guid.NewGuid ().ToString ());

			return "https://ogp-web.example/Ogp" + QueryStringHelper.ToQueryString (dict);
		}
	}
}
