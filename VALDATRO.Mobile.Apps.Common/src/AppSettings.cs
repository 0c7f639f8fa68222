/// <summary>
/// Compile-time settings: the key name used to store the device token, per-platform API keys, an
/// API host name, and API and Ogp URLs interpolated from one private base URL.
/// </summary>
public static class AppSettings

{

    public const string DeviceTokenKey = "deviceToken";



    public const string AppCenterApiKeyAndroid = "<APP_CENTER_ANDROID_APP_SECRET>";

    public const string AppCenterApiKeyiOS = "<APP_CENTER_IOS_APP_SECRET>";

    public const string ApiHost = "google.com";

    private const string BaseUrl = "https://league-api.example";

    public const string ApiUrl = $"{BaseUrl}/api/";

    public const string OgpUrl = $"{BaseUrl}/Ogp";

}
