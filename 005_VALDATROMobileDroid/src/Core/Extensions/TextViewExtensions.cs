using Android.Graphics;
using Android.Widget;

namespace Torvevik.Core.Mobile.Droid.Extensions
{
	public static class TextViewExtensions
	{
		public static void SetCustomFont(this TextView textView, Typeface typeface)
		{
			textView.Typeface = typeface;
		}
	}
}
