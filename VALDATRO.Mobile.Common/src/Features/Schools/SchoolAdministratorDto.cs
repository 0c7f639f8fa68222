namespace VALDATRO.Mobile.Common.Features.Schools
{
    /// <summary>
    /// A member of a school's staff; Color and IsLastRow are set on the client for display.
    /// </summary>
    public class SchoolAdministratorDto
    {
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Position { get; set; }
        public string Email { get; set; }
        public string HomePhone { get; set; }
        public string MobilePhone { get; set; }
        public string WorkPhone { get; set; }
        public string WorkPhoneExt { get; set; }
        public string Color { get; set; }
        public bool IsLastRow { get; set; }
    }
}
