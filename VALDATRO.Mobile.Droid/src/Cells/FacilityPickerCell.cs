/*
 * Shows one facility as a picker row with a single text view in the regular custom font; on each
 * bind the facility's name is passed through Shorten and written to that view, replacing whatever
 * a reused row showed before.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Torvevik.Core.Mobile.Droid.UI.ListViewAdapters;
using VALDATRO.Mobile.Common.Features.Facilities;
using VALDATRO.Mobile.Common.Helpers;

namespace VALDATRO.Mobile.Droid.Cells
{
    public class FacilityPickerCell : BaseListViewCell<FacilityDto>
    {
        TextView txtName;

        public override int GetLayoutId()
        {
			return Resource.Layout.FacilityPickerCell;
        }

        public override void InitializeViewHolder(View view)
        {
			txtName = view.FindViewById<TextView>(Resource.Id.TextName);
            SetCustomFonts(CustomFonts.OpenSans, txtName);
        }

        protected override void OnItemBound()
        {
			txtName.Text = CurrentItem.Name.Shorten();
        }
    }
}
