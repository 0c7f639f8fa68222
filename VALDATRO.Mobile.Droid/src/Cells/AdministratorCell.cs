/*
 * Renders one school administrator row. The holder finds its child views once per inflated layout.
 * Each bind then fills the name and upper-cased position, tints the position text and contact
 * button with the item's color, and picks the row background. Tapping contact publishes a message
 * with the bound administrator's name and contact details through the messenger resolved from the
 * IoC container, and the cell does nothing more with the tap.
 */
using Android.Graphics.Drawables;
using Android.Widget;
using VALDATRO.Mobile.Common.Features.Schools;
using Torvevik.Core.Mobile.Droid.UI.ListViewAdapters;
using Java.Lang;
using VALDATRO.Mobile.Droid.UI;
using System;
using Android.Util;
using Android.Content.Res;
using Android.Views;
using Torvevik.Core.Common.PubSub;
using VALDATRO.Mobile.Apps.Common.Messages;
using VALDATRO.Mobile.Apps.Common;
using Android.Text;

namespace VALDATRO.Mobile.Droid.Cells
{
    public class AdministratorCell : BaseListViewCell<SchoolAdministratorDto>
    {
        LinearLayout vwContainer;
		TextView txtName;
		TextView txtPosition;
        Button btnContact;
        LinearLayout vwContactContainer;

        readonly IMessenger Messenger;
        /// <summary>
        /// Pixel width of the contact button's outline, shared by every instance and computed on
        /// first read.
        /// </summary>
        static int? circleStrokeWidth;

        public AdministratorCell()
        {
            Messenger = VALDATRO.Mobile.Apps.Common.IoC.Container.GetInstance<IMessenger>();
        }

        public override int GetLayoutId()
		{
			return Resource.Layout.cell_administrator;
		}

        public override void InitializeViewHolder(View view)
        {
            vwContainer = view.FindViewById<LinearLayout>(Resource.Id.AdminCell_Vw_Container);
            txtName = view.FindViewById<TextView>(Resource.Id.AdminCell_Txt_Name);
            txtPosition = view.FindViewById<TextView>(Resource.Id.AdminCell_Txt_Position);
            btnContact = view.FindViewById<Button>(Resource.Id.AdminCell_Btn_Contact);
            vwContactContainer = view.FindViewById<LinearLayout>(Resource.Id.AdminCell_Vw_Contact);

            // This depends on App.User.IsAD at the moment the view is inflated, not on the bound
            // item, so it stays fixed for the life of that view.
            vwContactContainer.Visibility = App.User.IsAD 
                ? ViewStates.Visible 
                : ViewStates.Gone;

            txtName.Ellipsize = TextUtils.TruncateAt.End;
            txtPosition.Ellipsize = TextUtils.TruncateAt.End;

            // Subscribed once per inflated view. The handler reads CurrentItem at tap time, so a
            // recycled view reports whichever administrator was bound last.
            btnContact.Click += BtnContactClicked;
            
            SetCustomFonts(CustomFonts.OpenSans, txtName, btnContact);
            SetCustomFonts(CustomFonts.OpenSansBold, txtPosition);
        }

        protected override void OnItemBound()
        {
            // C# concatenation turns a null first or last name into an empty string, so "Ann" with
            // a null surname shows "Ann ".
            txtName.Text = this.CurrentItem.FirstName + " " + this.CurrentItem.LastName;
            txtPosition.Text = this.CurrentItem.Position.ToUpper();

            SetSchoolColor();

            // The last-row background is for the last row only; a recycled view is set back to white.
            if (CurrentItem.IsLastRow)
            {
                vwContainer.SetBackgroundResource(Resource.Drawable.cell_last_row_background);
            }
            else
            {
                vwContainer.SetBackgroundResource(Resource.Drawable.white);
            }
        }

        void SetSchoolColor()
        {
            txtPosition.SetTextColor(this.CurrentItem.Color.GetColor());
            ((GradientDrawable)btnContact.Background).SetStroke(CircleStrokeWidth, this.CurrentItem.Color.GetColor());
            btnContact.SetTextColor(this.CurrentItem.Color.GetColor());
        }

        protected static int CircleStrokeWidth
        {
            get
            {
                if (!circleStrokeWidth.HasValue)
                {
                    // Converts 2 dp to pixels with the system display metrics. At density 3.0 that
                    // gives 6.0; at 1.33 it gives 2.66, which the int cast truncates to 2.
                    var px = TypedValue.ApplyDimension(ComplexUnitType.Dip, 2, Resources.System.DisplayMetrics);
                    circleStrokeWidth = (int)px;
                }

                return circleStrokeWidth.Value;
            }
        }

        void BtnContactClicked(object sender, EventArgs e)
        {
            // The name is built the same way as the displayed name, so the message and the row
            // show the same string.
            Messenger.Publish(new SchoolAdministratorContactMessage
            {
                Name = this.CurrentItem.FirstName + " " + this.CurrentItem.LastName,
                Email = this.CurrentItem.Email,
                HomePhone = this.CurrentItem.HomePhone,
                MobilePhone = this.CurrentItem.MobilePhone,
                WorkPhone = this.CurrentItem.WorkPhone,
                WorkPhoneExt = this.CurrentItem.WorkPhoneExt
            });
        }
    }
}
