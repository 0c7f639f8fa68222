/*
 * Message carrying the document that the user selected.
 */
using VALDATRO.Mobile.Common.Features.Documents;



namespace VALDATRO.Mobile.Apps.Common.Messages;



public class DocumentSelectedMessage
{

    public DocumentDto DocumentDto { get; set; }

}
