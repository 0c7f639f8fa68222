/*
 * Message giving a game's API id and its new favorite state.
 */
namespace VALDATRO.Mobile.Apps.Common.Messages;



public class GameFavoriteTappedMessage
{

    public int ApiGameId { get; set; }

    public bool IsFavorited { get; set; }

}
