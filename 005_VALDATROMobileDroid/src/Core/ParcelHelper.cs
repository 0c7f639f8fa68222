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

        /// <summary>
        /// A missing or empty text gives the type's default.
        /// </summary>
        public static T FromString<T>(string value)
        {
            return string.IsNullOrEmpty(value) ? default(T) : JsonConvert.DeserializeObject<T>(value);
        }
    }
}
