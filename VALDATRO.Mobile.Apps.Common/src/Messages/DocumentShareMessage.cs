/*
 * Message carrying the document that the user chose to share.
 */
using VALDATRO.Mobile.Common.Features.Documents;



namespace VALDATRO.Mobile.Apps.Common.Messages;



public class DocumentShareMessage

{

    public DocumentDto Document { get; set; }

}
