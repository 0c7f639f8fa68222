// Stand-in for Koush UrlImageViewHelper: the ImageView keeps the image's URL and shows the placeholder resource (nothing is downloaded or drawn).
using Android.Widget;

namespace Koush
{
	public static class UrlImageViewHelper
	{
		public static void SetUrlDrawable(this ImageView imageView, string url, int defaultResource)
		{
			imageView.Url = url;
			imageView.SetImageResource(defaultResource);
		}
	}
}
