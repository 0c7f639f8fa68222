// Stand-in for the Java side of com.zennovia.betterpickers.recurrencepicker: an RFC 5545 repeat rule and its English repeat text.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Android.Content;
using Android.Content.Res;
using Android.Runtime;

namespace Com.Zennovia.Betterpickers.Recurrencepicker
{
	[JavaClass("com/zennovia/betterpickers/recurrencepicker/EventRecurrence")]
	internal sealed class EventRecurrence
	{
		internal static readonly string[] Days = { "SU", "MO", "TU", "WE", "TH", "FR", "SA" };

		internal string Freq;
		internal int Interval;
		internal int Count;
		internal DateTime? Until;
		// Week days (0 = Sunday) with their number in the month (0 = every, -1 = last).
		internal readonly List<(int Day, int Num)> ByDay = new List<(int, int)>();
		internal readonly List<int> ByMonthDay = new List<int>();

		[JavaMember("<init>", "()V")]
		public EventRecurrence() { }

		// "FREQ=WEEKLY;INTERVAL=2;BYDAY=MO,2WE;UNTIL=20250131T000000Z;COUNT=5;BYMONTHDAY=3"; other parts are kept out. It starts from a cleared rule.
		[JavaMember("parse", "(Ljava/lang/String;)V")]
		public void Parse(string recur)
		{
			Freq = null;
			Interval = Count = 0;
			Until = null;
			ByDay.Clear();
			ByMonthDay.Clear();
			foreach (var part in recur.Replace("RRULE:", "").Split(';', StringSplitOptions.RemoveEmptyEntries))
			{
				var pair = part.Split('=');
				var value = pair.Length > 1 ? pair[1] : "";
				switch (pair[0].ToUpperInvariant())
				{
					case "FREQ": Freq = value.ToUpperInvariant(); break;
					case "INTERVAL": Interval = int.Parse(value, CultureInfo.InvariantCulture); break;
					case "COUNT": Count = int.Parse(value, CultureInfo.InvariantCulture); break;
					// Only the date of UNTIL is kept and its time of day is dropped, whereas the
					// library's EventRecurrence keeps the UNTIL text as given.
					case "UNTIL": Until = DateTime.ParseExact(value.Substring(0, 8), "yyyyMMdd", CultureInfo.InvariantCulture); break;
					case "BYMONTHDAY": ByMonthDay.AddRange(value.Split(',').Select(d => int.Parse(d, CultureInfo.InvariantCulture))); break;
					case "BYDAY":
						foreach (var day in value.Split(','))
							ByDay.Add((Array.IndexOf(Days, day.Substring(day.Length - 2)), day.Length > 2 ? int.Parse(day.Substring(0, day.Length - 2), CultureInfo.InvariantCulture) : 0));
						break;
				}
			}
			// Parts other than these six are skipped without error, while the library's
			// EventRecurrence also parses BYSECOND through BYSETPOS and WKST.
			if (Array.IndexOf(new[] { "SECONDLY", "MINUTELY", "HOURLY", "DAILY", "WEEKLY", "MONTHLY", "YEARLY" }, Freq) < 0)
				throw new FormatException("Bad FREQ in " + recur);
		}
	}

	[JavaClass("com/zennovia/betterpickers/recurrencepicker/EventRecurrenceFormatter")]
	internal sealed class EventRecurrenceFormatter
	{
		static readonly string[] ordinals = { "last", "", "first", "second", "third", "fourth", "fifth" };

		[JavaMember("<init>", "()V")]
		public EventRecurrenceFormatter() { }

		// "Daily", "Every 2 weeks on Mon, Wed", "Every weekday (Mon–Fri)", "Monthly (every second Tuesday)", "Yearly; until Jan 31, 2025", "Weekly; for 5 times"; null for a rule it cannot say.
		[JavaMember("getRepeatString", "(Landroid/content/Context;Landroid/content/res/Resources;Lcom/zennovia/betterpickers/recurrencepicker/EventRecurrence;Z)Ljava/lang/String;")]
		public static string GetRepeatString(Context context, Resources r, EventRecurrence recurrence, bool includeEndString)
		{
			// Context and Resources are ignored, so the text is always English, while the library
			// builds it from the app's localized string resources.
			var interval = Math.Max(1, recurrence.Interval);
			var english = CultureInfo.InvariantCulture.DateTimeFormat;
			string text;
			switch (recurrence.Freq)
			{
				case "DAILY":
					text = interval == 1 ? "Daily" : "Every " + interval + " days";
					break;
				case "WEEKLY":
					var days = recurrence.ByDay.Select(d => d.Day).ToList();
					if (days.OrderBy(d => d).SequenceEqual(new[] { 1, 2, 3, 4, 5 }))
						text = "Every weekday (Mon\u2013Fri)";
					else
					{
						text = interval == 1 ? "Weekly" : "Every " + interval + " weeks";
						if (days.Count > 0)
							text += " on " + string.Join(", ", days.Select(d => days.Count == 1 ? english.DayNames[d] : english.AbbreviatedDayNames[d]));
					}
					break;
				case "MONTHLY":
					text = interval == 1 ? "Monthly" : "Every " + interval + " months";
					if (recurrence.ByDay.Count == 1 && recurrence.ByDay[0].Num >= -1 && recurrence.ByDay[0].Num <= 5 && recurrence.ByDay[0].Num != 0)
						text += " (every " + ordinals[recurrence.ByDay[0].Num + 1] + " " + english.DayNames[recurrence.ByDay[0].Day] + ")";
					else if (recurrence.ByMonthDay.Count == 1)
						text += " (on day " + recurrence.ByMonthDay[0] + ")";
					break;
				case "YEARLY":
					text = interval == 1 ? "Yearly" : "Every " + interval + " years";
					break;
				default:
					return null;
			}
			if (includeEndString && recurrence.Until != null)
				text += "; until " + recurrence.Until.Value.ToString("MMM d, yyyy", CultureInfo.InvariantCulture);
			else if (includeEndString && recurrence.Count > 0)
				text += "; for " + recurrence.Count + (recurrence.Count == 1 ? " time" : " times");
			return text;
		}
	}
}
