/*
 * Holds a drawer entry, a title plus a fragment, and the list cell that shows it. The cell only
 * sets the title text in the OpenSans font and never reads the fragment.
 */
using Android.Views;
using Android.Widget;
using VALDATRO.Mobile.Droid.Activities;
using Torvevik.Core.Mobile.Droid.UI.ListViewAdapters;
using Android.App;

namespace VALDATRO.Mobile.Droid.Cells
{
    public class NavigationDrawerItem
    {
        public string Title { get; set; }
        public BaseFragment Fragment { get; set; }
    }

    public class NavigationDrawerItemCell : BaseListViewCell<NavigationDrawerItem>
    {
        TextView txtTitle;

        public override int GetLayoutId()
		{
			return Resource.Layout.NavigationDrawerItemCell;
		}

		public override void InitializeViewHolder(View view)
		{
            txtTitle = view.FindViewById<TextView>(Resource.Id.DrawerItemCell_Txt_Title);

            SetCustomFonts(CustomFonts.OpenSans, txtTitle);
		}

		protected override void OnItemBound()
		{
			txtTitle.Text = this.CurrentItem.Title;
		}
    }
}
