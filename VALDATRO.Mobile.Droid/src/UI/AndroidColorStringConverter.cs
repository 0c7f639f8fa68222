/*
 * Extension that turns a color string into an opaque Android Color. ColorStringConverter does the
 * parsing, and only its red, green and blue channels are used.
 */
using Android.Graphics;
using VALDATRO.Mobile.Apps.Common.UI;
using VALDATRO.Mobile.Common;

namespace VALDATRO.Mobile.Droid.UI
{
    public static class AndroidColorStringConverter
    {
        public static Color GetColor(this string color)
        {
            var colorResponse = ColorStringConverter.GetColor(color);
            return Color.Rgb(colorResponse.Red, colorResponse.Green, colorResponse.Blue);
        }
    }
}
