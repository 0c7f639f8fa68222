// Stand-in for the Java side of com.zennovia.betterpickers.calendardatepicker: the calendar date dialog and its month list parts.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;

namespace Com.Zennovia.Betterpickers.Calendardatepicker
{
	[JavaClass("com/zennovia/betterpickers/calendardatepicker/CalendarDatePickerController")]
	internal interface CalendarDatePickerController
	{
	}

	[JavaClass("com/zennovia/betterpickers/calendardatepicker/CalendarDatePickerDialog")]
	internal sealed class CalendarDatePickerDialog : PickerDialog, CalendarDatePickerController
	{
		const string Self = "Lcom/zennovia/betterpickers/calendardatepicker/CalendarDatePickerDialog;";
		const string DateSetListener = "Lcom/zennovia/betterpickers/calendardatepicker/CalendarDatePickerDialog$OnDateSetListener;";
		const string DateChangedListener = "(Lcom/zennovia/betterpickers/calendardatepicker/CalendarDatePickerDialog$OnDateChangedListener;)V";

		object callBack;
		readonly List<object> listeners = new List<object>();
		int year, month, day;
		int minYear = 1900, maxYear = 2100;

		[JavaMember("newInstance", "(" + DateSetListener + "III)" + Self)]
		public static CalendarDatePickerDialog NewInstance(object callBack, int year, int monthOfYear, int dayOfMonth)
		{
			return new CalendarDatePickerDialog { callBack = callBack, year = year, month = monthOfYear, day = dayOfMonth };
		}

		[JavaMember("setOnDateSetListener", "(" + DateSetListener + ")V")]
		public void SetOnDateSetListener(object listener) { callBack = listener; }

		[JavaMember("getFirstDayOfWeek", "()I")]
		public int GetFirstDayOfWeek() { return (int)System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek + 1; }

		[JavaMember("getMinYear", "()I")]
		public int GetMinYear() { return minYear; }

		[JavaMember("getMaxYear", "()I")]
		public int GetMaxYear() { return maxYear; }

		[JavaMember("getSelectedDay", "()Lcom/zennovia/betterpickers/calendardatepicker/MonthAdapter$CalendarDay;")]
		public MonthAdapter.CalendarDay GetSelectedDay() { return new MonthAdapter.CalendarDay(year, month, day); }

		[JavaMember("onYearSelected", "(I)V")]
		public void OnYearSelected(int year)
		{
			this.year = year;
			day = Math.Min(day, DateTime.DaysInMonth(year, month + 1));
			DateChanged();
		}

		[JavaMember("onDayOfMonthSelected", "(III)V")]
		public void OnDayOfMonthSelected(int year, int month, int day)
		{
			this.year = year;
			this.month = month;
			this.day = day;
			DateChanged();
		}

		[JavaMember("registerOnDateChangedListener", DateChangedListener)]
		public void RegisterOnDateChangedListener(object listener) { listeners.Add(listener); }

		[JavaMember("unregisterOnDateChangedListener", DateChangedListener)]
		public void UnregisterOnDateChangedListener(object listener) { listeners.Remove(listener); }

		// The device has no vibrator.
		[JavaMember("tryVibrate", "()V")]
		public void TryVibrate() { }

		void DateChanged()
		{
			foreach (var listener in listeners.ToArray())
				JavaVM.Call(listener, "onDateChanged", "()V");
		}

		protected override string Kind { get { return "date"; } }

		protected override string Describe() { return string.Format("date picker {0:D4}-{1:D2}-{2:D2} (pick date Y M D)", year, month + 1, day); }

		// Picks the day (month 1-12 from the device, 0-11 in Java), then Done reports year, month and day to the listener.
		protected override bool Pick(double[] values)
		{
			if (values.Length < 3 || !Whole(values[0], minYear, maxYear) || !Whole(values[1], 1, 12) || !Whole(values[2], 1, DateTime.DaysInMonth((int)values[0], (int)values[1])))
				return false;
			OnDayOfMonthSelected((int)values[0], (int)values[1] - 1, (int)values[2]);
			if (callBack != null)
				JavaVM.Call(callBack, "onDateSet", "(" + Self + "III)V", this, year, month, day);
			return true;
		}
	}

	// The list of months; each row is a month view that a subclass makes.
	[JavaClass("com/zennovia/betterpickers/calendardatepicker/DayPickerView")]
	internal abstract class DayPickerView
	{
		object adapter;

		[JavaMember("getAdapter", "()Landroid/widget/Adapter;")]
		public object GetAdapter() { return adapter; }

		[JavaMember("setAdapter", "(Ljava/lang/Object;)V")]
		public void SetAdapter(object adapter) { this.adapter = adapter; }
	}

	[JavaClass("com/zennovia/betterpickers/calendardatepicker/MonthAdapter")]
	internal abstract class MonthAdapter
	{
		[JavaMember("createMonthView", "(Landroid/content/Context;)Lcom/zennovia/betterpickers/calendardatepicker/MonthView;")]
		public abstract MonthView CreateMonthView(Context context);

		[JavaClass("com/zennovia/betterpickers/calendardatepicker/MonthAdapter$CalendarDay")]
		internal sealed class CalendarDay
		{
			public readonly int Year, Month, Day;

			public CalendarDay(int year, int month, int day)
			{
				Year = year;
				Month = month;
				Day = day;
			}
		}
	}

	[JavaClass("com/zennovia/betterpickers/calendardatepicker/MonthView")]
	internal abstract class MonthView
	{
	}
}
