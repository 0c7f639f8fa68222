using VALDATRO.Mobile.Common;
using VALDATRO.Mobile.Common.Features.Standings;
using VALDATRO.Mobile.Common.Helpers;
using VALDATRO.Mobile.Common.Features.Games;
using Torvevik.Core.Common.Infrastructure.CQRS.Messages;
using VALDATRO.Mobile.Common.Features.Documents;

namespace VALDATRO.Mobile.Apps.Common.Services
{
	public class TeamDocumentsService
	{
		public string GetEmptyMessage(DocumentType type)
		{
			// Any type not listed here falls back to the generic message below.
			switch (type) {
			case DocumentType.TeamDocuments:
				return "No documents available";
			case DocumentType.TeamNews:
				return "No news available";
			case DocumentType.AdminForms:
				return "No forms available";
			}

			return "No data available";
		}
	}
}
