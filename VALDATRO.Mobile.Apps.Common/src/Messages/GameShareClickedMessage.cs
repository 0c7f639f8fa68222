/*
 * Message carrying the game whose share action was clicked.
 */
using VALDATRO.Mobile.Common.Features.Games;



namespace VALDATRO.Mobile.Apps.Common.Messages;



public class GameShareClickedMessage

{

    public GameDto Game { get; set; }
}
