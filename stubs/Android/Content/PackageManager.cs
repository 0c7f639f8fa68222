// Stand-in for Android.Content.PM: the package manager and the manifest enums. Other apps count as installed; their intents are printed when started.
namespace Android.Content.PM
{
	public class PackageManager : Java.Lang.Object
	{
		internal static readonly PackageManager Instance = new PackageManager();

		public Intent GetLaunchIntentForPackage(string packageName)
		{
			return new Intent(Intent.ActionMain).SetPackage(packageName);
		}
	}

	public enum ScreenOrientation
	{
		Portrait = 1
	}

	public enum LaunchMode
	{
		Standard = 0
	}
}
