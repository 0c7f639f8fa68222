/*
 * Query for a school's games by user and school id, returning a plain GameDto list without
 * credentials.
 */
using Torvevik.Core.Common.Queries;
using System.Collections.Generic;
using VALDATRO.Mobile.Common.Features.Security;

namespace VALDATRO.Mobile.Common.Features.Games
{
    [Api]
    public class GetSchoolCalendarFromApiQuery : IQuery<List<GameDto>>
    {
        public int UserId { get; set; }
        public int ApiSchoolId { get; set; }
    }
}
