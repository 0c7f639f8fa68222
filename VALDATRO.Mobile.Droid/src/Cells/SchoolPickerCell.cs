/*
 * Shows one school as a picker row: its name, passed through Shorten, goes into a text view set in
 * the regular custom font and is overwritten on each bind, so a reused row carries no earlier
 * name.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Torvevik.Core.Mobile.Droid.UI.ListViewAdapters;
using VALDATRO.Mobile.Common.Features.Ad;
using VALDATRO.Mobile.Common.Helpers;

namespace VALDATRO.Mobile.Droid.Cells
{
	public class SchoolPickerCell : BaseListViewCell<SchoolTreeDto>
	{
		TextView txtSchoolName;

		public override int GetLayoutId()
		{
			return Resource.Layout.SchoolPickerCell;
		}

		public override void InitializeViewHolder(View view)
		{
			txtSchoolName = view.FindViewById<TextView>(Resource.Id.TextSchoolName);

			SetCustomFonts(CustomFonts.OpenSans, txtSchoolName);
		}

		protected override void OnItemBound()
		{
			txtSchoolName.Text = CurrentItem.Name.Shorten();
		}
	}
}
