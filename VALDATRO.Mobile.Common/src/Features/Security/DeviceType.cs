/*
 * Two mobile platforms; iOS is the default value 0.
 */
namespace VALDATRO.Mobile.Common.Features.Security
{
    public enum DeviceType
    {
        iOS,
        Android
    }
}
