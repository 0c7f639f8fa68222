/*
 * Message with the school id, team id and team type name for a schedule search.
 */
namespace VALDATRO.Mobile.Apps.Common.Messages;



public class GameScheduleSearchMessage
{

    public int ApiSchoolId { get; set; }

    public int ApiTeamId { get; set; }

    public string TeamTypeName { get; set; }

}
