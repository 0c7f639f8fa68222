/*
 * Shows one roster stat as a "Key:" label next to its value, and gives the last row a bordered
 * background instead of the plain white one.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Torvevik.Core.Mobile.Droid.UI.ListViewAdapters;
using VALDATRO.Mobile.Common.Features.Teams;

namespace VALDATRO.Mobile.Droid.Cells
{
	public class RosterItemStatCell : BaseListViewCell<RosterItemFieldDto>
	{
		LinearLayout vwContainer;
		TextView txtLabel;
		TextView txtValue;

		public override int GetLayoutId()
		{
			return Resource.Layout.RosterItemStatCell;
		}

		public override void InitializeViewHolder(View view)
		{
			vwContainer = view.FindViewById<LinearLayout>(Resource.Id.LinearContainer);
			txtLabel = view.FindViewById<TextView>(Resource.Id.TextLabel);
			txtValue = view.FindViewById<TextView>(Resource.Id.TextValue);

			SetCustomFonts(CustomFonts.OpenSans, txtLabel, txtValue);
		}

		protected override void OnItemBound()
		{
			// The colon is appended here, so a Key of "Height" is shown as "Height:".
			txtLabel.Text = CurrentItem.Key + ":";
			txtValue.Text = CurrentItem.Value;

			// The bordered background is for the last row only; a recycled view is set back to white.
			if (CurrentItem.IsLastRow)
			{
				vwContainer.SetBackgroundResource(Resource.Drawable.white_with_bottom_border);
			}
			else
			{
				vwContainer.SetBackgroundResource(Resource.Drawable.white);
			}
		}
	}
}
