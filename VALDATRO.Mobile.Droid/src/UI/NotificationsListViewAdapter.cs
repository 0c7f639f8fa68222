/*
 * Notification preferences list that lets the base adapter build each row, then fills in the
 * sub-heading of header rows. Team and game headers get guidance text about the star controls, and
 * other headers get an empty string.
 */
using Android.App;
using Android.Views;
using Android.Widget;
using Torvevik.Core.Mobile.Droid.UI.ListViewAdapters;
using Torvevik.Core.Mobile.Common.UI;
using System;
using System.Collections.Generic;
using VALDATRO.Mobile.Apps.Common.Preferences;
using VALDATRO.Mobile.Droid.Cells;

namespace VALDATRO.Mobile.Droid.UI
{
    public class NotificationsListViewAdapter : CustomHeaderObjectCellListViewAdapter<NotificationPreferenceViewModel, NotificationPreferenceCell>
    {
        public NotificationsListViewAdapter(Activity context, List<TableViewSection<NotificationPreferenceViewModel>> sections, Func<ListView> listVwFunc = null) : 
            base(context, sections, listVwFunc, Resource.Layout.TableSubheadingHeader)
        {

        }

        public NotificationsListViewAdapter(Activity context, List<NotificationPreferenceViewModel> items) : base(context, items, null)
        {

        }
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var view = base.GetView(position, convertView, parent);

            // Rows of view type 0 are treated as headers and must contain both the header and
            // sub-heading text views.
            if(GetItemViewType(position) == 0)
            {
                TextView txtHeader = view.FindViewById<TextView>(Resource.Id.CustomHeaderCell_Txt_HeaderItem);
                TextView txtSubHeading = view.FindViewById<TextView>(Resource.Id.CustomHeaderCell_Txt_SubHeading);

                var subHeadingText = string.Empty;
                // Matching ignores case, so "Team" and "TEAM" both get the team text.
                if (txtHeader.Text.ToLower() == "team")
                {
                    subHeadingText = "To receive notifications for a team, select the star to the right of a team in the list or at the top of a team page.";
                }
                else if (txtHeader.Text.ToLower() == "game")
                {
                    subHeadingText = "To receive notifications for a game, select the star to the right of a game in the schedule or at the top of a game page.";
                }

                // Assigned even when empty, so a recycled header does not keep its previous
                // sub-heading.
                txtSubHeading.Text = subHeadingText;
            }

            return view;
        }
    }
}
