/*
 * A list cell that shows a MonthViewModel's Name in one OpenSans text view. The view is looked up
 * in InitializeViewHolder, and its text is set in OnItemBound.
 */
using Android.Views;
using Android.Widget;
using Torvevik.Core.Mobile.Droid.UI.ListViewAdapters;
using VALDATRO.Mobile.Common.Calendar;

namespace VALDATRO.Mobile.Droid.Cells
{
	/// <summary>
	/// One month in the calendar's month spinner.
	/// </summary>
	public class MonthPickerCell : BaseListViewCell<MonthViewModel>
	{
		TextView txtMonthName;

		public override int GetLayoutId()
		{
			return Resource.Layout.MonthPickerCell;
		}

		public override void InitializeViewHolder(View view)
		{
			txtMonthName = view.FindViewById<TextView>(Resource.Id.TextMonthName);

			SetCustomFonts(CustomFonts.OpenSans, txtMonthName);
		}

		protected override void OnItemBound()
		{
			txtMonthName.Text = CurrentItem.Name;
		}
	}
}
