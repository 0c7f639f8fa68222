/*
 * Contract for requests that carry a username and password with their payload.
 */
namespace VALDATRO.Mobile.Common
{
    public interface IAuthenticated
    {
        string Username { get; set; }
        string Password { get; set; }
    }
}
