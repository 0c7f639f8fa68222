/*
 * Message carrying the selected team together with the school it is shown under.
 */
using VALDATRO.Mobile.Common.Features.Schools;

using VALDATRO.Mobile.Common.Features.Teams;



namespace VALDATRO.Mobile.Apps.Common.Messages;



public class TeamSelectedMessage
{

    public TeamDto Team { get; set; }

    public SchoolDto School { get; set; }

}
