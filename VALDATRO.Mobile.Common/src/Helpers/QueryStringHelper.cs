/*
 * Turns key/value pairs into an escaped query string joined by &, always starting with "?", so an
 * empty dictionary gives "?".
 */
namespace VALDATRO.Mobile.Common.Helpers
{
	using System.Collections.Generic;
	using System.Linq;

	public class QueryStringHelper
	{
		public static string ToQueryString(Dictionary<string, string> items)
		{
			var itemPairs = items.Select(x => string.Format("{0}={1}", System.Uri.EscapeDataString(x.Key), System.Uri.EscapeDataString(x.Value)));

			return "?" + string.Join("&", itemPairs);
		}
	}
}
