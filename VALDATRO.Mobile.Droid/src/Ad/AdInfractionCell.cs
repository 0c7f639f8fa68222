/*
 * Binds one InfractionDto to a card in an infraction list. InitializeViewHolder finds the card's
 * title and value views once and sets their fonts, and OnItemBound fills the values from
 * CurrentItem each time the cell is bound to an item.
 */
using Android.Views;
using Android.Widget;
using Torvevik.Core.Mobile.Droid.UI.ListViewAdapters;
using VALDATRO.Mobile.Common.Features.Infractions;

namespace VALDATRO.Mobile.Droid.Ad
{
    public class AdInfractionCell : BaseListViewCell<InfractionDto>
    {
        TextView txtName;
        TextView txtInfractionTitle;
        TextView txtFlagTitle;
        TextView txtInfoTitle;
        TextView txtInfraction;
        TextView txtFlag;
        TextView txtInfo;

        public override int GetLayoutId()
        {
            // This layout must contain every view id looked up in InitializeViewHolder.
            return Resource.Layout.cell_card_infractions;
        }
               
        public override void InitializeViewHolder(View view)
        {
            txtName = view.FindViewById<TextView>(Resource.Id.txtPlayerName);

            txtInfractionTitle = view.FindViewById<TextView>(Resource.Id.txtInfractionPointTitle);
            txtFlagTitle = view.FindViewById<TextView>(Resource.Id.txtInfractionFlagTitle);
            txtInfoTitle = view.FindViewById<TextView>(Resource.Id.txtInfractionInfoTitle);
            
            txtInfraction = view.FindViewById<TextView>(Resource.Id.txtInfractionPoint);
            txtFlag = view.FindViewById<TextView>(Resource.Id.txtInfractionFlag);
            txtInfo = view.FindViewById<TextView>(Resource.Id.txtInfractionInfo);

            SetCustomFonts(CustomFonts.OpenSans, txtInfractionTitle, txtFlagTitle, txtInfoTitle, txtInfraction, txtFlag, txtInfo);
            // The player name uses the bold font, while the titles and values use the regular one.
            SetCustomFonts(CustomFonts.OpenSansBold, txtName);
        }

        protected override void OnItemBound()
        {
            // Shown as last name, a comma, then first name; the title views keep their layout text
            // and are only styled.
            txtName.Text = CurrentItem.LastName + ", " + CurrentItem.FirstName;
            txtInfraction.Text = CurrentItem.Infraction;
            txtFlag.Text = CurrentItem.InfractionRY;
            txtInfo.Text = CurrentItem.PersonInfo;
        }
    }
}
