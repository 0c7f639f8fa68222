/*
 * Message carrying the game whose recap is to be edited.
 */
using VALDATRO.Mobile.Common.Features.Games;



namespace VALDATRO.Mobile.Apps.Common.Messages;



public class EditRecapMessage

{

    public GameDto Game { get; set; }

}
