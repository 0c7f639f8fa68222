/*
 * Sets an ImageView's drawable from a bool: true picks the "on" resource and false the "off" one.
 * Cells call SetFavoriteIcon both on bind and straight after a tap, so both paths draw the star
 * the same way.
 */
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
            // Only the image resource changes; visibility is left alone, so a caller that hides
            // the star must set Visibility itself.
            if (isFavorited)
            {
                imgVw.SetImageResource(Resource.Drawable.star_on);
            }
            else
            {
                imgVw.SetImageResource(Resource.Drawable.star_off);
            }
        }

        /// <summary>
        /// AddToCalendarViewHolder.UpdateUI calls this to show the select-all state after each
        /// toggle.
        /// </summary>
        public static void SetSelectAllImage(this ImageView imgVw, bool isSelected)
        {
            if (isSelected)
            {
                imgVw.SetImageResource(Resource.Drawable.select_all_on);
            }
            else
            {
                imgVw.SetImageResource(Resource.Drawable.select_all_off);
            }
        }

        public static void SetBlueCheckboxImage(this ImageView imgVw, bool isSelected)
        {
            if (isSelected)
            {
                imgVw.SetImageResource(Resource.Drawable.checkbox_blue_on);
            }
            else
            {
                imgVw.SetImageResource(Resource.Drawable.checkbox_blue_off);
            }
        }
    }
}
