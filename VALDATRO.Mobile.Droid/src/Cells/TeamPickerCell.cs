/*
 * Shows one team as a picker row: the team's name is passed through Shorten and written to a
 * single text view set in the regular custom font, replacing whatever a reused row showed before.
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
	public class TeamPickerCell : BaseListViewCell<TeamTreeDto>
    {
        TextView txtTeamName;

        public override int GetLayoutId()
        {
			return Resource.Layout.TeamPickerCell;
        }

        public override void InitializeViewHolder(View view)
        {
			txtTeamName = view.FindViewById<TextView>(Resource.Id.TextTeamName);
            SetCustomFonts(CustomFonts.OpenSans, txtTeamName);
        }

        protected override void OnItemBound()
		{
			txtTeamName.Text = CurrentItem.Name.Shorten();
        }
    }
}
