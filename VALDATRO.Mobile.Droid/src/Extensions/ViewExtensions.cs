using Android.Widget;

namespace VALDATRO.Mobile.Droid.Extensions
{
    /// <summary>
    /// Each helper swaps one image between its on and off drawables.
    /// </summary>
    public static class ViewExtensions
    {
        public static void SetFavoriteIcon(this ImageView imgVw, bool isFavorited)
        {
            if (isFavorited)
            {
                imgVw.SetImageResource(2130837919);
            }
            else
            {
                imgVw.SetImageResource(2130837918);
            }
        }

        public static void SetSelectAllImage(this ImageView imgVw, bool isSelected)
        {
            if (isSelected)
            {
                imgVw.SetImageResource(2130837899);
            }
            else
            {
                imgVw.SetImageResource(2130837898);
            }
        }

        public static void SetBlueCheckboxImage(this ImageView imgVw, bool isSelected)
        {
            if (isSelected)
            {
                imgVw.SetImageResource(2130837725);
            }
            else
            {
                imgVw.SetImageResource(2130837724);
            }
        }
    }
}
