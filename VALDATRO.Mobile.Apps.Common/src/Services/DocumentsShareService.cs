/*
 * Builds a share menu title, a share title and a description for a document from its type label.
 */
using VALDATRO.Mobile.Common.Features.Documents;

namespace VALDATRO.Mobile.Apps.Common.Services
{
    public class DocumentsShareService : BaseSocialShareService
    {
        public string GetMenuTitle(DocumentDto doc)
        {
            return "Share this " + GetDocumentTypeString(doc.Type);

        }

        public string GetShareTitle(DocumentDto doc)
        {
            return "VALDATRO  " + GetDocumentTypeString(doc.Type);
        }

        public string GetShareDescription(DocumentDto doc)
        {
            return $"Check out this {GetDocumentTypeString(doc.Type)}, {doc.Name}";
        }

        /// <summary>
        /// Maps Document, Form and News to labels; any other value gives an empty string, so the
        /// menu title becomes "Share this " with nothing after it.
        /// </summary>
        private string GetDocumentTypeString(DocumentType type)
        {
            switch (type)
            {
                case DocumentType.Document:
                    return "Document";
                case DocumentType.Form:
                    return "Form";
                case DocumentType.News:
                    return "News Item";
                default:
                    return string.Empty;
            }
        }
    }
}
