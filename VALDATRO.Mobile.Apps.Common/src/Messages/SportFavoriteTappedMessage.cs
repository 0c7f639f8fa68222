/*
 * Message giving a sport id and its new favorite state.
 */
namespace VALDATRO.Mobile.Apps.Common.Messages;



public class SportFavoriteTappedMessage
{

    public int SportId { get; set; }

    public bool IsFavorited { get; set; }

}
