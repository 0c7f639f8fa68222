/*
 * Contract for stored credentials and for resolving the current user by device type.
 */
using System.Threading.Tasks;

using VALDATRO.Mobile.Common.Features.Security;



namespace VALDATRO.Mobile.Apps.Common.Security;



public interface IUserProvider

{

    string Username { get; set; }

    string Password { get; set; }



    Task GetUser(DeviceType deviceType);

}
