/*
 * Shows a roster entry from a list group: Header as the name, Extra2 as the number, and Extra3 as
 * the color of a circle's outline. An Extra of "coach" swaps the circle for a whistle icon, and
 * the chevron appears only when the group has items. The outline width is 2 dp converted to pixels
 * once and shared by all rows.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Torvevik.Core.Mobile.Droid.UI.ListViewAdapters;
using VALDATRO.Mobile.Common.Features;
using VALDATRO.Mobile.Common.Features.Teams;
using VALDATRO.Mobile.Droid.UI;
using System.Linq;
using Android.Graphics.Drawables;

namespace VALDATRO.Mobile.Droid.Cells
{
	public class RosterItemCell : BaseListViewCell<ListViewGroup<RosterItemFieldDto>>
	{
		RelativeLayout vwCircle;
		ImageView imgCoachWhistle;
		TextView txtName;
		TextView txtNumber;
		ImageView imgChevron;

		public override int GetLayoutId()
		{
			return Resource.Layout.RosterItemCell;
		}

		public override void InitializeViewHolder(View view)
		{
			vwCircle = view.FindViewById<RelativeLayout>(Resource.Id.RelativeCircle);
			imgCoachWhistle = view.FindViewById<ImageView>(Resource.Id.ImageCoachWhistle);
			txtName = view.FindViewById<TextView>(Resource.Id.TextName);
			txtNumber = view.FindViewById<TextView>(Resource.Id.TextNumber);
			imgChevron = view.FindViewById<ImageView>(Resource.Id.ImageChevron);

			SetCustomFonts(CustomFonts.OpenSans, txtName);
			SetCustomFonts(CustomFonts.OpenSansBold, txtNumber);
		}

		protected override void OnItemBound()
		{
			SetSchoolColor();
			txtName.Text = CurrentItem.Header;
			txtNumber.Text = CurrentItem.Extra2;

			// Any Extra other than exactly "coach", including null, gets the circle instead of the
			// whistle.
			if (CurrentItem.Extra == "coach")
			{
				imgCoachWhistle.Visibility = ViewStates.Visible;
				vwCircle.Visibility = ViewStates.Gone;
			}
			else
			{
				imgCoachWhistle.Visibility = ViewStates.Gone;
				vwCircle.Visibility = ViewStates.Visible;
			}

			// A group with no items hides the chevron.
			imgChevron.Visibility = CurrentItem.Items.Any() ? ViewStates.Visible : ViewStates.Gone;
		}

		private void SetSchoolColor()
		{
			(vwCircle.Background as GradientDrawable).SetStroke(CircleStrokeWidth, AndroidColorStringConverter.GetColor(CurrentItem.Extra3));
		}

		/// <summary>
		/// Null until the first read. CircleStrokeWidth then converts 2 dp with the system display
		/// metrics, and the cast truncates: at a density of 2.625 the result is 5.25, stored as 5
		/// px.
		/// </summary>
		private static int? circleStrokeWidth;
		protected static int CircleStrokeWidth
		{
			get
			{
				if (!circleStrokeWidth.HasValue)
				{
					var px = Android.Util.TypedValue.ApplyDimension(Android.Util.ComplexUnitType.Dip, 2, Android.Content.Res.Resources.System.DisplayMetrics);
					circleStrokeWidth = (int)px;
				}
				return circleStrokeWidth.Value;
			}
		}
	}
}
