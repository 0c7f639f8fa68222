/*
 * Plain data holder for one document's name, link and DocumentType, with no behaviour.
 */
namespace VALDATRO.Mobile.Common.Features.Documents
{
    public class DocumentDto
    {
        public string Name { get; set; }
        public string Url { get; set; }
        public DocumentType Type { get; set; }
    }
}
