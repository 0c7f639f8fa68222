using Newtonsoft.Json;

namespace Torvevik.Core.Mobile.Droid
{
    /// <summary>
    /// Carries objects through bundles and intents as JSON text.
    /// </summary>
    public static class ParcelHelper
    {
        public static string ToString(object value)
        {
            return JsonConvert.SerializeObject(value);
        }

        public static T FromString<T>(string value)
        {
            return JsonConvert.DeserializeObject<T>(value);
        }
    }
}
