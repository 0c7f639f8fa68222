// Stand-in for Android.Resource (android.R): the framework's own resource ids.
namespace Android
{
	public sealed class Resource
	{
		public sealed class Id
		{
			public const int Home = 16908332;
		}
	}
}
