/*
 * Formats dates, times and URLs for display, mostly by stripping a single leading zero from the
 * month, day or hour. FormatDateTimeString joins the date formatter and the time formatter with "
 * - ". The date and time formatters rely on StripLeadingZeros for the trimming.
 */
namespace VALDATRO.Mobile.Common.Helpers
{
	using System;
	using System.Globalization;
	using VALDATRO.Mobile.Common.Features.Notifications;
	using VALDATRO.Mobile.Common.Features.Schools;
	using VALDATRO.Mobile.Common.Features.Sports;

	public static class StringFormatHelper
	{
		public static string FormatDateString(DateTime dateTime)
		{
			// The invariant culture keeps '/' as the separator, so Split('/') yields three parts,
			// and a day of 05 prints as 5.
			var pieces = dateTime.Date.ToString("M/dd/yy", CultureInfo.InvariantCulture).Split('/');
			pieces[0] = StripLeadingZeros(pieces[0]);
			pieces[1] = StripLeadingZeros(pieces[1]);
			return string.Format("{0}/{1}/{2}", pieces[0], pieces[1], pieces[2]);
		}

		public static string FormatTimeString(DateTime dateTime)
		{
			// An hour of 09 prints as 9, so the result looks like 9:30 PM; the AM/PM text follows
			// the current culture.
			return StripLeadingZeros (dateTime.ToString ("hh:mm tt"));
		}

		public static string FormatTimeStringLower(DateTime dateTime)
		{
			// Example: 09:00 AM keeps AM, loses the hour's zero and the suffix, splits into 9 and
			// 00, drops the :00 and gives 9am; 09:30 PM gives 9:30pm.
			var timeString = dateTime.ToString("hh:mm tt", CultureInfo.InvariantCulture);
			var amPm = timeString.Substring(timeString.Length - 2, 2);

			timeString = StripLeadingZeros(timeString);
			timeString = timeString.Substring(0, timeString.Length - 2);


			var seps = timeString.Split(':');
			seps[0] = seps[0].Trim();
			seps[1] = seps[1].Trim();

			var finalTimeString = seps[0];
			if (seps[1] != "00") 
				finalTimeString += ":" +  seps[1];

			finalTimeString += amPm.ToLower();

			return finalTimeString;
		}


		public static string FormatDateTimeString(DateTime dateTime)
		{ 
			var date = FormatDateString (dateTime);
			var time = FormatTimeString (dateTime);

			return string.Format("{0} - {1}", date, time);
		}

		public static string StripLeadingZeros(string str)
		{
			// Removes at most one zero, so "05" gives "5" and "00" gives "0"; an empty string
			// comes back unchanged.
			if (!str.StartsWith ("0"))
				return str;

			return str.Substring (1, str.Length - 1);
		}

        public static string FormatUrl(string url)
        {
            if (url.StartsWith("http://") || url.StartsWith("https://"))
                return url;

            return "http://" + url;
        }


	}
}
