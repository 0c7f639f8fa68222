// Stand-in for java.util's TimeZone and Calendar (on System.TimeZoneInfo) and the List/Map interfaces.
using System;
using Android.Runtime;

namespace Java.Util
{
	[Register("java/util/List", DoNotGenerateAcw = true)]
	public interface IList : IJavaObject
	{
	}

	[Register("java/util/Map", DoNotGenerateAcw = true)]
	public interface IMap : IJavaObject
	{
	}

	[Register("java/util/TimeZone", DoNotGenerateAcw = true)]
	public class TimeZone : Java.Lang.Object
	{
		internal TimeZone(System.TimeZoneInfo info) { Info = info; }

		internal System.TimeZoneInfo Info { get; }

		public static TimeZone Default { get { return new TimeZone(System.TimeZoneInfo.Local); } }

		// Unknown ids give GMT, as in Java.
		public static TimeZone GetTimeZone(string id)
		{
			return new TimeZone(System.TimeZoneInfo.TryFindSystemTimeZoneById(id, out var info) ? info : System.TimeZoneInfo.Utc);
		}
	}

	public enum CalendarField
	{
		Year = 1,
		Month = 2,
		DayOfMonth = 5,
		HourOfDay = 11,
		Minute = 12,
		Second = 13,
		Millisecond = 14
	}

	// Wall-clock fields in one zone, combined only when the time is read, so they are lenient as in Java (day 31 of February is 3 March).
	[Register("java/util/Calendar", DoNotGenerateAcw = true)]
	public class Calendar : Java.Lang.Object
	{
		readonly TimeZone zone;
		readonly int[] fields = new int[15];

		Calendar(TimeZone zone)
		{
			this.zone = zone;
			var now = System.TimeZoneInfo.ConvertTime(DateTime.UtcNow, zone.Info);
			fields[(int)CalendarField.Year] = now.Year;
			fields[(int)CalendarField.Month] = now.Month - 1;
			fields[(int)CalendarField.DayOfMonth] = now.Day;
			fields[(int)CalendarField.HourOfDay] = now.Hour;
			fields[(int)CalendarField.Minute] = now.Minute;
			fields[(int)CalendarField.Second] = now.Second;
			fields[(int)CalendarField.Millisecond] = now.Millisecond;
		}

		public static Calendar GetInstance(TimeZone zone) { return new Calendar(zone); }

		public void Set(CalendarField field, int value) { fields[(int)field] = value; }

		public long TimeInMillis
		{
			get
			{
				// Java's lenient calendar gives a time in two cases where this stub throws: years
				// outside 1 to 9999 make the DateTime constructor throw, and a wall time skipped
				// by a daylight-saving change makes ConvertTimeToUtc throw ArgumentException.
				var local = new DateTime(fields[(int)CalendarField.Year], 1, 1).AddMonths(fields[(int)CalendarField.Month]).AddDays(fields[(int)CalendarField.DayOfMonth] - 1)
					.AddHours(fields[(int)CalendarField.HourOfDay]).AddMinutes(fields[(int)CalendarField.Minute]).AddSeconds(fields[(int)CalendarField.Second]).AddMilliseconds(fields[(int)CalendarField.Millisecond]);
				return new DateTimeOffset(System.TimeZoneInfo.ConvertTimeToUtc(local, zone.Info)).ToUnixTimeMilliseconds();
			}
		}
	}
}
