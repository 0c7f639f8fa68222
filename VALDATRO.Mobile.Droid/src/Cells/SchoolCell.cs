/*
 * Renders one school row with its shortened name, a favorite star, and either a logo loaded from a
 * URL or a colored swatch. Tapping the star flips IsFavorited on the bound item, redraws the icon
 * and publishes the new state with the school's API id. The logo image view is created lazily and
 * kept, so later binds of a recycled view reuse it and only switch which of logo and swatch is
 * visible.
 */
using Android.Graphics.Drawables;
using Android.Widget;
using VALDATRO.Mobile.Common.Features.Schools;
using Torvevik.Core.Mobile.Droid.UI.ListViewAdapters;
using VALDATRO.Mobile.Common.Helpers;
using Torvevik.Core.Common.PubSub;
using VALDATRO.Mobile.Apps.Common.Messages;
using VALDATRO.Mobile.Droid.Extensions;
using Android.Views;
using Koush;
using VALDATRO.Mobile.Droid.UI;

namespace VALDATRO.Mobile.Droid.Cells
{
    public class SchoolCell : BaseListViewCell<SchoolDto>
    {
        IMessenger Messenger;

        LinearLayout container;
        LinearLayout vwFavContainer;
        ImageView imgFavIcon;
        TextView txtSchoolName;
        RelativeLayout vwSchoolColor;
        /// <summary>
        /// This view is not in the layout; SetSchoolLogo creates it the first time a logo URL is
        /// bound, and it is null until then.
        /// </summary>
        ImageView imgLogo;

        public SchoolCell()
        {
            Messenger = VALDATRO.Mobile.Apps.Common.IoC.Container.GetInstance<IMessenger>();
        }

        public override int GetLayoutId()
		{
			return Resource.Layout.SchoolCell;
		}

		public override void InitializeViewHolder(View view)
		{
            container = view.FindViewById<LinearLayout>(Resource.Id.SchoolCell_Vw_Container);
            vwFavContainer = view.FindViewById<LinearLayout>(Resource.Id.SchoolCell_Vw_Fav);
            imgFavIcon = view.FindViewById<ImageView>(Resource.Id.SchoolCell_Img_Fav);
            txtSchoolName = view.FindViewById<TextView>(Resource.Id.SchoolCell_Txt_Name);
            vwSchoolColor = view.FindViewById<RelativeLayout>(Resource.Id.SchoolCell_Vw_Color);

            vwFavContainer.Click += (sender, e) =>
            {
                // The DTO is changed in place, so anything else holding the same item sees the new
                // state.
                this.CurrentItem.IsFavorited = !this.CurrentItem.IsFavorited;
                imgFavIcon.SetFavoriteIcon(this.CurrentItem.IsFavorited);

                Messenger.Publish(new SchoolFavoriteTappedMessage
                {
                    ApiSchoolId = this.CurrentItem.ApiId,
                    IsFavorited = this.CurrentItem.IsFavorited
                });
            };

            SetCustomFonts(CustomFonts.OpenSans, txtSchoolName);
		}

        protected override void OnItemBound()
        {
            txtSchoolName.Text = MessageFormatter.Shorten(this.CurrentItem.Name);
            imgFavIcon.SetFavoriteIcon(this.CurrentItem.IsFavorited);

            SetSchoolLogo();
        }

        void SetSchoolColor()
        {
            ((GradientDrawable)vwSchoolColor.Background).SetColor(this.CurrentItem.Color1.GetColor());

            vwSchoolColor.Visibility = ViewStates.Visible;

            // Hides a logo left over from an earlier bind of this recycled view.
            if (imgLogo != null)
                imgLogo.Visibility = ViewStates.Gone;
        }

        void SetSchoolLogo()
        {
            var logoUrl = this.CurrentItem.LogoUrl;

            if (string.IsNullOrEmpty(logoUrl))
            {
                SetSchoolColor();
                return;
            }

            if (imgLogo == null)
            {
                // Copies the swatch's layout parameters so the logo fills the same slot, then
                // inserts it at index 1 of the container.
                imgLogo = new ImageView(vwSchoolColor.Context);
                imgLogo.LayoutParameters = vwSchoolColor.LayoutParameters;

                container.AddView(imgLogo, 1);
            }

            // If starting the load throws, the catch falls back to the color swatch so the row
            // shows that instead of an empty slot.
            try
            {
                imgLogo.SetUrlDrawable(logoUrl, Resource.Drawable.loading);
                vwSchoolColor.Visibility = ViewStates.Gone;
                imgLogo.Visibility = ViewStates.Visible;
            }
            catch { SetSchoolColor(); }
        }
    }
}
