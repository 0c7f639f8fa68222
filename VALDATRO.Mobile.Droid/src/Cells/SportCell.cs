/*
 * Binds one group of teams that share a header to a row: the header string becomes the label and
 * also picks the sport icon through GetSportIcon, and the star is worked out from the group's
 * items on each bind. The cell sets no click handler and publishes nothing, so it only reflects
 * favourite flags changed elsewhere, such as by the toggle in TeamCell, once the row is bound
 * again.
 */
using Android.Views;
using Android.Widget;
using VALDATRO.Mobile.Common.Features.Teams;
using Torvevik.Core.Mobile.Droid.UI.ListViewAdapters;
using VALDATRO.Mobile.Droid.UI;
using Torvevik.Core.Common.PubSub;
using VALDATRO.Mobile.Apps.Common.Messages;
using VALDATRO.Mobile.Droid.Extensions;
using System.Linq;
using VALDATRO.Mobile.Droid.Cells;

namespace VALDATRO.Mobile.Droid.Cells
{
    /// <summary>
    /// Sport group row. The star appears when at least one team in the group is a favourite.
    /// </summary>
    public class SportCell : BaseListViewCell<ListViewGroup<TeamDto>>
    {
        ImageView imgSportIcon;
        ImageView imgFavIcon;
        TextView txtSportName;

        public override int GetLayoutId()
		{
			return Resource.Layout.SportCell;
		}

        public override void InitializeViewHolder(View view)
		{
            imgSportIcon = view.FindViewById<ImageView>(Resource.Id.SportCell_Img_Icon);
            imgFavIcon = view.FindViewById<ImageView>(Resource.Id.SportCell_Img_Fav);
            txtSportName = view.FindViewById<TextView>(Resource.Id.SportCell_Txt_Name);

            SetCustomFonts(CustomFonts.OpenSans, txtSportName);
		}

        protected override void OnItemBound()
        {
            txtSportName.Text = this.CurrentItem.Header;
            // The same header string feeds both the text and the icon lookup, so the label and
            // icon always come from one value.
            imgSportIcon.SetImageResource(CurrentItem.Header.GetSportIcon());

            // An empty group shows no star.
            var hasFav = CurrentItem.Items.Any(x => x.IsFavorited);
            // Visibility is set both ways on every bind, so a recycled row never keeps a star from
            // an earlier group.
            imgFavIcon.Visibility = hasFav ? ViewStates.Visible : ViewStates.Gone;
        }
    }
}
