/*
 * Three document kinds; News is the default value 0.
 */
namespace VALDATRO.Mobile.Common.Features.Documents
{
    public enum DocumentType
    {
        News,
        Document,
        Form
    }
}
