/*
 * Picks the placeholder text for an empty document list from its DocumentType, with one wording
 * each for documents, news and forms. The method keeps no state and always returns a fixed string.
 */
using VALDATRO.Mobile.Common;
using VALDATRO.Mobile.Common.Features.Standings;
using VALDATRO.Mobile.Common.Helpers;
using VALDATRO.Mobile.Common.Features.Games;
using VALDATRO.Mobile.Common.Features.Documents;

namespace VALDATRO.Mobile.Apps.Common.Services
{
	public class TeamDocumentsService
	{
		public string GetEmptyMessage(DocumentType type)
		{
			// Any type not listed here falls back to the generic message below.
			switch (type) {
			case DocumentType.Document:
				return "No documents available";
			case DocumentType.News:
				return "No news available";
			case DocumentType.Form:
				return "No forms available";
			}

			return "No data available";
		}
	}
}
