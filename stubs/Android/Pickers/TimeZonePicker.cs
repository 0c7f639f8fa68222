// Stand-in for the Java side of com.zennovia.betterpickers.timezonepicker: zones, offsets, DST and GMT text from System.TimeZoneInfo, the result list and the dialog.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Android.Content;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;

namespace Com.Zennovia.Betterpickers.Timezonepicker
{
	[JavaClass("com/zennovia/betterpickers/timezonepicker/TimeZoneInfo")]
	internal sealed class TimeZoneInfo
	{
		[JavaMember("NUM_OF_TRANSITIONS", "I")]
		public static int NumOfTransitions = 6;

		[JavaMember("is24HourFormat", "Z")]
		public static bool Is24HourFormat;

		// The moment the picker shows offsets for, in milliseconds.
		[JavaMember("time", "J")]
		public static long Time = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();

		[JavaMember("groupId", "I")]
		public int GroupId;

		[JavaMember("mCountry", "Ljava/lang/String;")]
		public string Country;

		[JavaMember("mDisplayName", "Ljava/lang/String;")]
		public string DisplayName;

		[JavaMember("mTzId", "Ljava/lang/String;")]
		public string TzId;

		// The next DST changes from Time on, in seconds since 1970.
		[JavaMember("mTransitions", "[I")]
		public int[] Transitions;

		readonly System.TimeZoneInfo zone;

		[JavaMember("<init>", "(Ljava/util/TimeZone;Ljava/lang/String;)V")]
		public TimeZoneInfo(Java.Util.TimeZone tz, string country)
		{
			zone = tz.Info;
			TzId = zone.Id;
			Country = country;
			DisplayName = zone.IsDaylightSavingTime(At(Time)) ? zone.DaylightName : zone.StandardName;
			Transitions = FindTransitions();
		}

		static DateTimeOffset At(long millis) { return DateTimeOffset.FromUnixTimeMilliseconds(millis); }

		int OffsetAt(long millis) { return (int)zone.GetUtcOffset(At(millis)).TotalMilliseconds; }

		// Steps a day at a time for a year (a zone whose offset stays a whole year has no DST) and, once a change is found, for a year
		// a change sought; then halves the day the offset changes to the second.
		int[] FindTransitions()
		{
			var found = new List<int>();
			if (!zone.SupportsDaylightSavingTime)
				return found.ToArray();
			const long day = 86400000;
			for (long t = Time; found.Count < NumOfTransitions && t < Time + (found.Count > 0 ? NumOfTransitions : 1) * 366 * day; t += day)
			{
				if (OffsetAt(t) == OffsetAt(t + day))
					continue;
				long before = t, after = t + day;
				while (after - before > 1000)
				{
					var middle = (before + after) / 2;
					if (OffsetAt(middle) == OffsetAt(before))
						before = middle;
					else
						after = middle;
				}
				found.Add((int)(after / 1000));
			}
			return found.ToArray();
		}

		internal int RawOffset { get { return (int)zone.BaseUtcOffset.TotalMilliseconds; } }

		[JavaMember("getNowOffsetMillis", "()I")]
		public int GetNowOffsetMillis() { return OffsetAt(Time); }

		[JavaMember("getLocalHr", "(J)I")]
		public int GetLocalHr(long referenceTime) { return System.TimeZoneInfo.ConvertTime(At(referenceTime), zone).Hour; }

		[JavaMember("getLocalTime", "(J)Ljava/lang/String;")]
		public string GetLocalTime(long referenceTime)
		{
			return System.TimeZoneInfo.ConvertTime(At(referenceTime), zone).ToString(Is24HourFormat ? "HH:mm" : "h:mm tt", CultureInfo.InvariantCulture);
		}

		[JavaMember("getGmtDisplayName", "(Landroid/content/Context;)Ljava/lang/CharSequence;")]
		public string GetGmtDisplayName(Context context)
		{
			var sb = new Java.Lang.StringBuilder();
			TimeZonePickerUtils.AppendGmtOffset(sb, GetNowOffsetMillis());
			// A zone uses DST when its offset still changes (.NET keeps rules long out of use, as Asia/Kolkata's of the 1940s).
			if (Transitions.Length > 0)
				sb.Append(" ").Append(TimeZonePickerUtils.GetDstSymbol());
			return sb.ToString();
		}

		[JavaMember("hasSameRules", "(Lcom/zennovia/betterpickers/timezonepicker/TimeZoneInfo;)Z")]
		public bool HasSameRules(TimeZoneInfo other)
		{
			return RawOffset == other.RawOffset && Transitions.SequenceEqual(other.Transitions);
		}

		// By offset now, then country, then name.
		[JavaMember("compareTo", "(Lcom/zennovia/betterpickers/timezonepicker/TimeZoneInfo;)I")]
		public int CompareTo(TimeZoneInfo other)
		{
			var byOffset = GetNowOffsetMillis().CompareTo(other.GetNowOffsetMillis());
			if (byOffset != 0)
				return byOffset;
			var byCountry = string.CompareOrdinal(Country, other.Country);
			return byCountry != 0 ? byCountry : string.CompareOrdinal(DisplayName + TzId, other.DisplayName + other.TzId);
		}
	}

	[JavaClass("com/zennovia/betterpickers/timezonepicker/TimeZoneData")]
	internal sealed class TimeZoneData
	{
		const int HourMillis = 3600000;

		[JavaMember("is24HourFormat", "Z")]
		public static bool Is24HourFormat;

		[JavaMember("mDefaultTimeZoneId", "Ljava/lang/String;")]
		public string DefaultTimeZoneId;

		readonly List<TimeZoneInfo> zones = new List<TimeZoneInfo>();

		// The zones of the system's tz database that belong to a country (zone.tab), the default one always among them; time 0 stands for now.
		[JavaMember("<init>", "(Landroid/content/Context;Ljava/lang/String;J)V")]
		public TimeZoneData(Context context, string defaultTimeZoneId, long timeMillis)
		{
			DefaultTimeZoneId = defaultTimeZoneId ?? System.TimeZoneInfo.Local.Id;
			TimeZoneInfo.Time = timeMillis != 0 ? timeMillis : DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
			TimeZoneInfo.Is24HourFormat = Is24HourFormat;
			const string table = "/usr/share/zoneinfo/zone.tab";
			var countries = File.Exists(table)
				? File.ReadLines(table).Where(l => !l.StartsWith("#")).Select(l => l.Split('\t')).ToDictionary(f => f[2], f => f[0])
				: new Dictionary<string, string>();
			// The system's list leaves out some zones (Etc/UTC), which a device can be set to.
			var system = System.TimeZoneInfo.GetSystemTimeZones().ToList();
			if (!system.Any(z => z.Id == DefaultTimeZoneId))
				system.Add(Java.Util.TimeZone.GetTimeZone(DefaultTimeZoneId).Info);
			foreach (var zone in system)
				if (countries.Count == 0 || countries.ContainsKey(zone.Id) || zone.Id == DefaultTimeZoneId)
					zones.Add(new TimeZoneInfo(Java.Util.TimeZone.GetTimeZone(zone.Id), countries.TryGetValue(zone.Id, out var code) ? CountryName(code) : null));
			zones.Sort((a, b) => a.CompareTo(b));
			var groups = new Dictionary<string, int>();
			foreach (var zone in zones)
			{
				var rules = zone.Country + "|" + zone.RawOffset + "|" + string.Join(",", zone.Transitions);
				if (!groups.TryGetValue(rules, out zone.GroupId))
					groups[rules] = zone.GroupId = groups.Count;
			}
		}

		// Some codes (EH, XK) have no region data; they stay codes.
		static string CountryName(string code)
		{
			try
			{
				return new RegionInfo(code).EnglishName;
			}
			catch (ArgumentException)
			{
				return code;
			}
		}

		[JavaMember("size", "()I")]
		public int Size() { return zones.Count; }

		[JavaMember("get", "(I)Lcom/zennovia/betterpickers/timezonepicker/TimeZoneInfo;")]
		public TimeZoneInfo Get(int position) { return zones[position]; }

		[JavaMember("getDefaultTimeZoneIndex", "()I")]
		public int GetDefaultTimeZoneIndex() { return FindIndexByTimeZoneIdSlow(DefaultTimeZoneId); }

		[JavaMember("findIndexByTimeZoneIdSlow", "(Ljava/lang/String;)I")]
		public int FindIndexByTimeZoneIdSlow(string id) { return zones.FindIndex(z => z.TzId == id); }

		// Positions of the zones whose offset now is offsetHr whole hours (half hours fall to the hour nearer GMT).
		[JavaMember("getTimeZonesByOffset", "(I)Ljava/util/ArrayList;")]
		public List<Java.Lang.Integer> GetTimeZonesByOffset(int offsetHr)
		{
			return Enumerable.Range(0, zones.Count)
				.Where(i => zones[i].GetNowOffsetMillis() / HourMillis == offsetHr)
				.Select(i => new Java.Lang.Integer(i)).ToList();
		}

		[JavaMember("hasTimeZonesInHrOffset", "(I)Z")]
		public bool HasTimeZonesInHrOffset(int offsetHr) { return GetTimeZonesByOffset(offsetHr).Count > 0; }

		[JavaMember("setTime", "(J)V")]
		public void SetTime(long time) { TimeZoneInfo.Time = time; }
	}

	[JavaClass("com/zennovia/betterpickers/timezonepicker/TimeZonePickerUtils")]
	internal sealed class TimeZonePickerUtils
	{
		[JavaMember("<init>", "(Landroid/content/Context;)V")]
		public TimeZonePickerUtils(Context context) { }

		[JavaMember("getDstSymbol", "()C")]
		public static char GetDstSymbol() { return '\u2600'; }

		// "GMT", then the sign, the hours and any minutes: GMT+5:30, GMT-8, GMT+0.
		[JavaMember("appendGmtOffset", "(Ljava/lang/StringBuilder;I)V")]
		public static void AppendGmtOffset(Java.Lang.StringBuilder sb, int gmtOffset)
		{
			var minutes = Math.Abs(gmtOffset) / 60000;
			sb.Append("GMT").Append(gmtOffset < 0 ? "-" : "+").Append((minutes / 60).ToString(CultureInfo.InvariantCulture));
			if (minutes % 60 != 0)
				sb.Append(":").Append((minutes % 60).ToString("00", CultureInfo.InvariantCulture));
		}

		// The zone's name at that moment and its GMT offset, with the DST symbol while DST is on; grayGmt only colours the offset on a screen.
		[JavaMember("getGmtDisplayName", "(Landroid/content/Context;Ljava/lang/String;JZ)Ljava/lang/CharSequence;")]
		public string GetGmtDisplayName(Context context, string id, long millis, bool grayGmt)
		{
			var zone = Java.Util.TimeZone.GetTimeZone(id).Info;
			var at = DateTimeOffset.FromUnixTimeMilliseconds(millis);
			var dst = zone.IsDaylightSavingTime(at);
			var sb = new Java.Lang.StringBuilder(dst ? zone.DaylightName : zone.StandardName).Append("  ");
			AppendGmtOffset(sb, (int)zone.GetUtcOffset(at).TotalMilliseconds);
			if (dst)
				sb.Append(" ").Append(GetDstSymbol());
			return sb.ToString();
		}
	}

	[JavaClass("com/zennovia/betterpickers/timezonepicker/TimeZonePickerDialog")]
	internal sealed class TimeZonePickerDialog : DialogFragment
	{
		object listener;

		[JavaMember("<init>", "()V")]
		public TimeZonePickerDialog() { }

		[JavaMember("setOnTimeZoneSetListener", "(Lcom/zennovia/betterpickers/timezonepicker/TimeZonePickerDialog$OnTimeZoneSetListener;)V")]
		public void SetOnTimeZoneSetListener(object listener) { this.listener = listener; }

		[JavaMember("onTimeZoneSet", "(Lcom/zennovia/betterpickers/timezonepicker/TimeZoneInfo;)V")]
		public void OnTimeZoneSet(TimeZoneInfo tzi)
		{
			if (listener != null)
				JavaVM.Call(listener, "onTimeZoneSet", "(Lcom/zennovia/betterpickers/timezonepicker/TimeZoneInfo;)V", tzi);
			Dismiss();
		}

		// The picker view: a list of its result adapter's zones (the local zone and those picked lately, until a filter is set); a tap on one sets it.
		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Android.OS.Bundle savedInstanceState)
		{
			var results = new TimeZoneResultAdapter(Activity, new TimeZoneData(Activity, null, DateTimeOffset.UtcNow.ToUnixTimeMilliseconds()), this);
			results.Shown = (BaseAdapter)JavaVM.GetObject(JavaVM.Register(results), typeof(BaseAdapter));
			var list = new ListView(Activity) { Adapter = results.Shown };
			list.ItemClick += (s, e) => results.OnItemClick(list, e.View, e.Position, e.Id);
			return list;
		}
	}

	// The rows the search shows: recent zones when the filter is empty, else the zones of a country or a GMT hour.
	[JavaClass("com/zennovia/betterpickers/timezonepicker/TimeZoneResultAdapter")]
	internal sealed class TimeZoneResultAdapter
	{
		const int FilterEmpty = -1, FilterCountry = 1, FilterGmt = 3, MaxRecent = 3;
		static readonly List<string> recent = new List<string>();

		readonly Context context;
		readonly TimeZoneData data;
		readonly object listener;
		List<int> results = new List<int>();
		int lastFilterType;
		string lastFilterString;
		int lastFilterTime;
		// The adapter of the list that shows these rows, told when they change.
		internal BaseAdapter Shown;

		[JavaMember("<init>", "(Landroid/content/Context;Lcom/zennovia/betterpickers/timezonepicker/TimeZoneData;Lcom/zennovia/betterpickers/timezonepicker/TimeZonePickerView$OnTimeZoneSetListener;)V")]
		public TimeZoneResultAdapter(Context context, TimeZoneData data, object listener)
		{
			this.context = context;
			this.data = data;
			this.listener = listener;
			OnSetFilter(FilterEmpty, null, 0);
		}

		[JavaMember("onSetFilter", "(ILjava/lang/String;I)V")]
		public void OnSetFilter(int filterType, string str, int time)
		{
			lastFilterType = filterType;
			lastFilterString = str;
			lastFilterTime = time;
			switch (filterType)
			{
				case FilterEmpty:
					results = new[] { data.DefaultTimeZoneId }.Concat(Enumerable.Reverse(recent)).Distinct()
						.Select(data.FindIndexByTimeZoneIdSlow).Where(i => i >= 0).ToList();
					break;
				case FilterCountry:
					results = Enumerable.Range(0, data.Size()).Where(i => data.Get(i).Country == str).ToList();
					break;
				case FilterGmt:
					results = data.GetTimeZonesByOffset(time).Select(i => i.IntValue()).ToList();
					break;
				default:
					results = new List<int>();
					break;
			}
			Shown?.NotifyDataSetChanged();
		}

		[JavaMember("getCount", "()I")]
		public int GetCount() { return results.Count; }

		[JavaMember("hasResults", "()Z")]
		public bool HasResults() { return results.Count > 0; }

		[JavaMember("getLastFilterType", "()I")]
		public int GetLastFilterType() { return lastFilterType; }

		[JavaMember("getLastFilterString", "()Ljava/lang/String;")]
		public string GetLastFilterString() { return lastFilterString; }

		[JavaMember("getLastFilterTime", "()I")]
		public int GetLastFilterTime() { return lastFilterTime; }

		[JavaMember("getItem", "(I)Ljava/lang/Object;")]
		public object GetItem(int position) { return position < 0 || position >= results.Count ? null : data.Get(results[position]); }

		[JavaMember("getItemId", "(I)J")]
		public long GetItemId(int position) { return results[position]; }

		// A row: the zone's name, its GMT offset and local time.
		[JavaMember("getView", "(ILandroid/view/View;Landroid/view/ViewGroup;)Landroid/view/View;")]
		public View GetView(int position, View convertView, ViewGroup parent)
		{
			var row = convertView as TextView ?? new TextView(context);
			var zone = data.Get(results[position]);
			row.Text = zone.DisplayName + "  " + zone.GetGmtDisplayName(context) + "  " + zone.GetLocalTime(TimeZoneInfo.Time);
			return row;
		}

		[JavaMember("onItemClick", "(Landroid/widget/AdapterView;Landroid/view/View;IJ)V")]
		public void OnItemClick(AdapterView parent, View view, int position, long id)
		{
			var zone = (TimeZoneInfo)GetItem(position);
			if (zone == null)
				return;
			if (listener != null)
				JavaVM.Call(listener, "onTimeZoneSet", "(Lcom/zennovia/betterpickers/timezonepicker/TimeZoneInfo;)V", zone);
			SaveRecentTimezone(zone.TzId);
		}

		// The last few zones picked, newest last.
		[JavaMember("saveRecentTimezone", "(Ljava/lang/String;)V")]
		public void SaveRecentTimezone(string id)
		{
			recent.Remove(id);
			recent.Add(id);
			if (recent.Count > MaxRecent)
				recent.RemoveAt(0);
		}
	}
}
