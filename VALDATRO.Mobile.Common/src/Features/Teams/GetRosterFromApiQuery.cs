namespace VALDATRO.Mobile.Common.Features.Teams
{
    using System.Collections.Generic;
    using VALDATRO.Mobile.Common.Features.Security;
    using Torvevik.Core.Common.Queries;

	/// <summary>
	/// Fetches the roster for one team by its API id.
	/// </summary>
	[Api]
    public class GetRosterFromApiQuery : IQuery<List<RosterItemDto>>
	{
		public int ApiTeamId { get; set; }
	}
}
