/*
 * An empty type with no members; only the type itself carries meaning.
 */
namespace Torvevik.Core.Mobile.Common.Messages
{
    public class DeviceOfflineMessage
    {
        public DeviceOfflineMessage()
        {
        }
    }
}
