/*
 * Shows one team with its sport icon and favourite star, and lets the user flip the favourite
 * flag. A tap changes the bound TeamDto in place, redraws the star and then publishes a
 * TeamFavoriteTappedMessage with the team's API id and new value. Each bind redraws the name,
 * icon, star and background from the DTO.
 */
using Android.Views;
using Android.Widget;
using Koush;
using VALDATRO.Mobile.Common.Features.Teams;
using Torvevik.Core.Mobile.Droid.UI.ListViewAdapters;
using Torvevik.Core.Common.PubSub;
using VALDATRO.Mobile.Apps.Common.Messages;
using VALDATRO.Mobile.Droid.Extensions;
using VALDATRO.Mobile.Droid.UI;

namespace VALDATRO.Mobile.Droid.Cells
{
    /// <summary>
    /// Team row with a favourite toggle that reports the change through the messenger.
    /// </summary>
    public class TeamCell : BaseListViewCell<TeamDto>
    {
        /// <summary>
        /// Resolved from the IoC container in the constructor, so it is ready before any view is
        /// set up or tapped.
        /// </summary>
        IMessenger Messenger;

        LinearLayout container;
        LinearLayout vwFavContainer;
        ImageView imgSportIcon;
        TextView txtName;
        ImageView imgFavIcon;

        public TeamCell()
        {
            Messenger = VALDATRO.Mobile.Apps.Common.IoC.Container.GetInstance<IMessenger>();
        }

        public override int GetLayoutId()
		{
			return Resource.Layout.TeamCell;
		}

        public override void InitializeViewHolder(View view)
		{
            container = view.FindViewById<LinearLayout>(Resource.Id.TeamCell_Vw_Container);
            vwFavContainer = view.FindViewById<LinearLayout>(Resource.Id.TeamCell_Vw_Fav);
            imgSportIcon = view.FindViewById<ImageView>(Resource.Id.TeamCell_Img_Icon);
            txtName = view.FindViewById<TextView>(Resource.Id.TeamCell_Txt_Name);
            imgFavIcon = view.FindViewById<ImageView>(Resource.Id.TeamCell_Img_Fav);

            // The handler reads CurrentItem at tap time, not when it is added, so after the view
            // is recycled it acts on whichever team is bound now.
            vwFavContainer.Click += (sender, e) =>
            {
                // The DTO is changed in place and the icon updated right away, before any listener
                // reacts.
                this.CurrentItem.IsFavorited = !this.CurrentItem.IsFavorited;
                imgFavIcon.SetFavoriteIcon(this.CurrentItem.IsFavorited);

                // The message carries the value after the flip; for example, a team that was not a
                // favourite sends IsFavorited = true.
                Messenger.Publish(new TeamFavoriteTappedMessage
                {
                    ApiTeamId = this.CurrentItem.ApiId,
                    IsFavorited = this.CurrentItem.IsFavorited
                });
            };

            SetCustomFonts(CustomFonts.OpenSans, txtName);
		}

        protected override void OnItemBound()
        {
            txtName.Text = this.CurrentItem.ListName;

            // The icon comes from the team's TypeName through the same GetSportIcon lookup that
            // SportCell uses on its group header.
            imgSportIcon.SetImageResource(CurrentItem.TypeName.GetSportIcon());
            // Redrawn on each bind, so a recycled row shows this team's flag, including a change
            // from an earlier tap, because that tap changed the DTO itself.
            imgFavIcon.SetFavoriteIcon(this.CurrentItem.IsFavorited);

            // The bordered background is for the last row only; a recycled view is set back to white.
            if (CurrentItem.IsLastRow)
            {
                container.SetBackgroundResource(Resource.Drawable.white_with_bottom_border);
            }
            else
            {
                container.SetBackgroundResource(Resource.Drawable.white);
            }
        }
    }
}
