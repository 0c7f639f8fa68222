/*
 * Message carrying the month that the calendar should be filtered to.
 */
using VALDATRO.Mobile.Common.Calendar;



namespace VALDATRO.Mobile.Apps.Common.Messages;



public class FilterCalendarMessage

{

    public MonthViewModel Month { get; set; }

}
