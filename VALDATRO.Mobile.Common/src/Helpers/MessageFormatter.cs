/*
 * Shortens display text by swapping common school and place words for abbreviations, then
 * optionally truncating the result. The static constructor fills the word table and builds one
 * regular expression from its keys before any call. Shorten applies that expression in a single
 * pass and then enforces the length limit. ShortenSocial is Shorten with a fixed limit of 140.
 */
namespace VALDATRO.Mobile.Common.Helpers
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Text.RegularExpressions;

    public static class MessageFormatter
	{
		static MessageFormatter()
		{
            // Keys must stay unique, because Dictionary.Add throws on a duplicate and the type
            // would then fail to initialise. Keys are escaped with Regex.Escape, so "H.S." matches
            // its dots literally. Matching is case-sensitive, so "high school" is left as it is.
            abbreviations = new Dictionary<string, string>();

            abbreviations.Add("High School", "HS");
            abbreviations.Add("HighSchool", "HS");

            abbreviations.Add("Academy", "Acad");

            abbreviations.Add("Junior", "Jr");

            abbreviations.Add("Senior", "Sr");

            abbreviations.Add("H.S.", "HS");

            abbreviations.Add("Middle School", "MS");
            abbreviations.Add("MiddleSchool", "MS");

            abbreviations.Add("Regional", "Rgnl");

            abbreviations.Add("Region", "Rgn");

            abbreviations.Add("Valley", "Vly");

            abbreviations.Add("Hills", "Hls");

            abbreviations.Add("View", "Vw");

            abbreviations.Add("Place", "Pl");

            abbreviations.Add("Meadows", "Mdws");

            abbreviations.Add("Fields", "Flds");
            abbreviations.Add("Field", "Fld");

            abbreviations.Add("Court", "Ct");

            abbreviations.Add("Center", "Ctr");

            abbreviations.Add("Canyon", "Cyn");

            abbreviations.Add("Building", "Bldg");

            abbreviations.Add("Bridge", "Brg");

            abbreviations.Add("Avenue", "Ave");

            abbreviations.Add("Creek", "Crk");

            abbreviations.Add("Grove", "Grv");

            abbreviations.Add("Ridge", "Rdg");

            abbreviations.Add("Shore", "Shr");
            abbreviations.Add("Shores", "Shrs");

            abbreviations.Add("Spring", "Sprg");
            abbreviations.Add("Springs", "Sprgs");

            abbreviations.Add("Village", "Vlg");
            abbreviations.Add("Ville", "Vl");

            // One pattern for all keys, each only as whole words; built once, as Shorten runs for
            // every list row.
            wholeWordKeys = new Regex(@"(?<!\w)(" + string.Join("|", abbreviations.Keys.Select(Regex.Escape)) + @")(?!\w)");
        }

        private static Dictionary<string, string> abbreviations;

        private static Regex wholeWordKeys;

		/// <summary>
		/// Replaces each key where it stands as whole words, so "Review" stays as it is.
		/// </summary>
		public static string Shorten(this string msg, int? limit = null)
		{
			if (string.IsNullOrEmpty(msg))
				return string.Empty;

			// Each match is looked up by its exact text, which works because a match is always a
			// whole key. The lookarounds stop a shorter key from matching inside a longer word, so
			// "Regional" becomes "Rgnl" and not "Rgnal", and "Fields" becomes "Flds". Replacements
			// are not scanned again, so "Junior High School" gives "Jr HS".
			msg = wholeWordKeys.Replace(msg, m => abbreviations[m.Value]);

			// The limit counts the length after abbreviating. An over-long result keeps limit - 3
			// characters plus "...", so a 150-character text with limit 140 ends at exactly 140.
			if (limit.HasValue && msg.Length > limit.Value)
			{
				msg = msg.Substring(0, limit.Value - 3);
				msg += "...";
			}

			return msg;
		}

		public static string ShortenSocial(this string msg)
		{
			// Null or empty input gives an empty string, just as in Shorten.
			return msg.Shorten(140);
		}

		private static string ReplaceRegex(this string msg, string pattern, string replace)
		{
			if (msg == null)
				return string.Empty;

			var pat = @"\b" + pattern + @"\b";

			return System.Text.RegularExpressions.Regex.Replace(msg, pat, replace, RegexOptions.IgnoreCase);
		}
    }
}
