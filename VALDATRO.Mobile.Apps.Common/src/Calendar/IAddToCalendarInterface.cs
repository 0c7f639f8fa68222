/*
 * Contract for a view that has an add mode and a select-all image.
 */
namespace VALDATRO.Mobile.Apps.Common.Calendar;

public interface IAddToCalendarInterface
{

    bool IsInAddMode { get; set; }

    void SetSelectAllImage(bool selected);
}
