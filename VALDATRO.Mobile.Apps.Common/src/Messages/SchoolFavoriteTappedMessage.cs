/*
 * Message giving a school's API id and its new favorite state.
 */
namespace VALDATRO.Mobile.Apps.Common.Messages;



public class SchoolFavoriteTappedMessage
{

    public int ApiSchoolId { get; set; }

    public bool IsFavorited { get; set; }

}
