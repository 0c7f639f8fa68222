/*
 * Returns the text before the first space, or "N/A" for null or empty input. A leading space gives
 * an empty string.
 */
using System;
using System.Linq;

namespace VALDATRO.Mobile.Apps.Common.Extensions
{
	public static class StringExtensions
	{
		public static string GetFirstWord(this string self)
		{
			if (string.IsNullOrEmpty(self)) {
				return "N/A";
			}

			return self.Split(' ').FirstOrDefault() ?? "N/A";
		}
	}
}
