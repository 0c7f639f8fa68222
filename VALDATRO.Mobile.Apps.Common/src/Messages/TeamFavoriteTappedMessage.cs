/*
 * Message giving a team's API id and its new favorite state.
 */
namespace VALDATRO.Mobile.Apps.Common.Messages;



public class TeamFavoriteTappedMessage
{

    public int ApiTeamId { get; set; }

    public bool IsFavorited { get; set; }

}
