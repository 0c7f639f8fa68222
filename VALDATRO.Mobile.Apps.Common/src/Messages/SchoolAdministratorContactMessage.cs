/*
 * Message carrying a contact's name and email, plus mobile, home and work phone numbers, with the
 * work extension kept separately.
 */
namespace VALDATRO.Mobile.Apps.Common.Messages;



public class SchoolAdministratorContactMessage
{

    public string Name { get; set; }

    public string MobilePhone { get; set; }

    public string HomePhone { get; set; }

    public string WorkPhone { get; set; }

    public string WorkPhoneExt { get; set; }

    public string Email { get; set; }

}
