/*
 * Declares the .NET side of a Java interface for a calendar date picker controller. It has
 * read-only properties for the first day of the week, the year bounds and the selected day, plus
 * calls that report a chosen day or year, request a vibration, and add or remove date-change
 * listeners. Each member's Register attribute gives the Java method name, its JNI signature and a
 * connector naming the handler on ICalendarDatePickerControllerInvoker that routes the call.
 */
using Android.Runtime;

using Android.Content;
using Android.Graphics;

using Java.Lang;
using Java.Util;

namespace BetterPickers.CalendarDatePickers
{
    /// <summary>
    /// The first argument is the Java interface path, and the third names the type the runtime uses
    /// to wrap a Java object that implements this interface when it reaches .NET.
    /// </summary>
    [Android.Runtime.Register("com/zennovia/betterpickers/calendardatepicker/CalendarDatePickerController", "", "BetterPickers.CalendarDatePickers.ICalendarDatePickerControllerInvoker")]
    public interface ICalendarDatePickerController : IJavaObject
    {
        int FirstDayOfWeek
        {
            // The signature "()I" is a method taking nothing and returning an int. The connector
            // has the form handler:type, assembly.
            [Android.Runtime.Register("getFirstDayOfWeek", "()I", "GetGetFirstDayOfWeekHandler:BetterPickers.CalendarDatePickers.ICalendarDatePickerControllerInvoker, BetterPickers")]
            get;
        }

        int MaxYear
        {
            [Android.Runtime.Register("getMaxYear", "()I", "GetGetMaxYearHandler:BetterPickers.CalendarDatePickers.ICalendarDatePickerControllerInvoker, BetterPickers")]
            get;
        }

        int MinYear
        {
            [Android.Runtime.Register("getMinYear", "()I", "GetGetMinYearHandler:BetterPickers.CalendarDatePickers.ICalendarDatePickerControllerInvoker, BetterPickers")]
            get;
        }

        MonthAdapter.CalendarDay SelectedDay
        {
            // The $ in the return type marks a nested Java class, matched here by
            // MonthAdapter.CalendarDay.
            [Android.Runtime.Register("getSelectedDay", "()Lcom/zennovia/betterpickers/calendardatepicker/MonthAdapter$CalendarDay;", "GetGetSelectedDayHandler:BetterPickers.CalendarDatePickers.ICalendarDatePickerControllerInvoker, BetterPickers")]
            get;
        }

        /// <summary>
        /// The signature "(III)V" takes three ints and returns nothing, so p0, p1 and p2 go to Java
        /// in the order declared.
        /// </summary>
        [Android.Runtime.Register("onDayOfMonthSelected", "(III)V", "GetOnDayOfMonthSelected_IIIHandler:BetterPickers.CalendarDatePickers.ICalendarDatePickerControllerInvoker, BetterPickers")]
        void OnDayOfMonthSelected(int p0, int p1, int p2);

        [Android.Runtime.Register("onYearSelected", "(I)V", "GetOnYearSelected_IHandler:BetterPickers.CalendarDatePickers.ICalendarDatePickerControllerInvoker, BetterPickers")]
        void OnYearSelected(int p0);

        [Android.Runtime.Register("registerOnDateChangedListener", "(Lcom/zennovia/betterpickers/calendardatepicker/CalendarDatePickerDialog$OnDateChangedListener;)V", "GetRegisterOnDateChangedListener_Lcom_zennovia_betterpickers_calendardatepicker_CalendarDatePickerDialog_OnDateChangedListener_Handler:BetterPickers.CalendarDatePickers.ICalendarDatePickerControllerInvoker, BetterPickers")]
        void RegisterOnDateChangedListener(CalendarDatePickerDialog.IOnDateChangedListener p0);

        [Android.Runtime.Register("tryVibrate", "()V", "GetTryVibrateHandler:BetterPickers.CalendarDatePickers.ICalendarDatePickerControllerInvoker, BetterPickers")]
        void TryVibrate();

        /// <summary>
        /// Uses the same listener signature as the register call, so both calls take one listener
        /// type.
        /// </summary>
        [Android.Runtime.Register("unregisterOnDateChangedListener", "(Lcom/zennovia/betterpickers/calendardatepicker/CalendarDatePickerDialog$OnDateChangedListener;)V", "GetUnregisterOnDateChangedListener_Lcom_zennovia_betterpickers_calendardatepicker_CalendarDatePickerDialog_OnDateChangedListener_Handler:BetterPickers.CalendarDatePickers.ICalendarDatePickerControllerInvoker, BetterPickers")]
        void UnregisterOnDateChangedListener(CalendarDatePickerDialog.IOnDateChangedListener p0);
    }
}
