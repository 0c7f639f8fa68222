/*
 * Message carrying the game whose event is to be edited.
 */
using VALDATRO.Mobile.Common.Features.Games;



namespace VALDATRO.Mobile.Apps.Common.Messages;



public class EditEventMessage

{

    public GameDto Game { get; set; }

}
