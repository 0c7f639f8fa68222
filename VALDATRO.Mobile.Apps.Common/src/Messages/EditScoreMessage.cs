/*
 * Message carrying the game whose score is to be edited.
 */
using VALDATRO.Mobile.Common.Features.Games;



namespace VALDATRO.Mobile.Apps.Common.Messages;



public class EditScoreMessage

{	

    public GameDto Game { get; set; }

}
