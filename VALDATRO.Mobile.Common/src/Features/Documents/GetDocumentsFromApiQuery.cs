/*
 * Query object asking for the DocumentDto list of one team, identified by ApiTeamId; it carries
 * input only and holds no logic.
 */
namespace VALDATRO.Mobile.Common.Features.Documents
{
	using System.Collections.Generic;
	using VALDATRO.Mobile.Common.Features.Security;
    using Torvevik.Core.Common.Queries;

	[Api]
    public class GetDocumentsFromApiQuery : IQuery<List<DocumentDto>>
	{
		public int ApiTeamId { get; set; }
	}
}
