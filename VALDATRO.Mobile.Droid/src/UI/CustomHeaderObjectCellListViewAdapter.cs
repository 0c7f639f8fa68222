/*
 * List adapter built on ObjectCellListViewAdapter that takes either sections with a custom header
 * layout or a flat item list. In the sectioned form, HeaderFunc finds each header's text view and
 * sets it in bold Open Sans.
 */
using System.Collections.Generic;
using Android.App;
using Android.Views;
using Android.Widget;
using Torvevik.Core.Mobile.Common.UI;
using Torvevik.Core.Mobile.Droid.Extensions;
using Torvevik.Core.Mobile.Droid.UI.ListViewAdapters;
using VALDATRO.Mobile.Apps.Common.UI;

namespace VALDATRO.Mobile.Droid.UI
{
    public class CustomHeaderObjectCellListViewAdapter<TObject, TViewHolder> : ObjectCellListViewAdapter<TObject, TViewHolder>
        where TViewHolder : BaseListViewCell<TObject>, new()
    {
        public CustomHeaderObjectCellListViewAdapter(Activity context, List<TableViewSection<TObject>> sections, System.Func<ListView> listVwFunc = null, int headerViewId = Resource.Layout.TextView) : base(context, sections, headerViewId, HeaderFunc, listVwFunc)
        {
        }

        public CustomHeaderObjectCellListViewAdapter(Activity context, List<TObject> items, System.Func<ListView> listVwFunc = null) : base(context, items, listVwFunc)
        {
        }

        /// <summary>
        /// Static because it is passed in a base constructor initializer, where instance members
        /// cannot be referenced.
        /// </summary>
        protected static TextView HeaderFunc(View view)
        {
            var textView = view.FindViewById<TextView>(Resource.Id.CustomHeaderCell_Txt_HeaderItem);
            textView.SetCustomFont(CustomFonts.OpenSansBold);
            return textView;
        }
    }
}
