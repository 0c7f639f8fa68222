/*
 * Query for one team's games by user, school id, team id and team type name. Unlike the
 * credentialed queries, it does not implement IAuthenticated and returns a plain GameDto list.
 */
using Torvevik.Core.Common.Queries;
using Torvevik.Core.Common.Validation;
using System.Collections.Generic;
using VALDATRO.Mobile.Common.Extensions;
using VALDATRO.Mobile.Common.Features.Security;
using VALDATRO.Mobile.Common.Features.Facilities;

namespace VALDATRO.Mobile.Common.Features.Games
{
    [Api]
    public class GetScheduleFromApiQuery : IQuery<List<GameDto>>
    {
        public int UserId { get; set; }
        public int ApiSchoolId { get; set; }
        public int ApiTeamId { get; set; }
        public string TeamTypeName { get; set; }
    }
}
