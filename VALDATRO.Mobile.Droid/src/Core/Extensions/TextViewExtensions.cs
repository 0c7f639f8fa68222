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

        /// <summary>
        /// The one loop behind the SetCustomFonts of the activities, fragments and list cells.
        /// </summary>
        public static void SetCustomFonts(Typeface typeface, params TextView[] textViews)
        {
            foreach (var textView in textViews)
            {
                textView.SetCustomFont(typeface);
            }
        }
    }
}
