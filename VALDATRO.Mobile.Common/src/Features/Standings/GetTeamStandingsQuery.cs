/*
 * Query asking for the StandingDto rows of one team's standings, keyed by ApiTeamId; it carries
 * input only.
 */
namespace VALDATRO.Mobile.Common.Features.Standings
{
    using System.Collections.Generic;
	using VALDATRO.Mobile.Common.Features.Security;
    using Torvevik.Core.Common.Queries;

	[Api]
    public class GetTeamStandingsQuery : IQuery<List<StandingDto>>
	{
		public int ApiTeamId { get; set; }
	}
}
