/*
 * Message telling listeners whether every calendar item should be selected.
 */
namespace VALDATRO.Mobile.Apps.Common.Messages;



public class CalendarSelectAllMessage
{

    public bool SelectAll { get; set; }
}
