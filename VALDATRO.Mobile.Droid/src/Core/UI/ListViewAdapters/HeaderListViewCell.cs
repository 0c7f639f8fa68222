using System;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using Torvevik.Core.Mobile.Droid.Extensions;

namespace Torvevik.Core.Mobile.Droid.UI.ListViewAdapters
{
    /// <summary>
    /// View holder of a section header row, bound to the section's title.
    /// </summary>
    public abstract class HeaderListViewCell : Java.Lang.Object
    {
        public string HeaderText { get; private set; }

        public abstract void InitializeViewHolder(View view);

        public void BindHeader(string headerText)
        {
            HeaderText = headerText;
            OnItemBound();
        }

        protected abstract void OnItemBound();

        protected void SetCustomFonts(Typeface typeface, params TextView[] textViews)
        {
            TextViewExtensions.SetCustomFonts(typeface, textViews);
        }
    }

    /// <summary>
    /// Header row that shows the title in the text view the given function finds in the row.
    /// </summary>
    public class HeaderCellViewHolder : HeaderListViewCell
    {
        readonly Func<View, TextView> getHeaderTextViewFunc;
        TextView headerTextView;

        public HeaderCellViewHolder(Func<View, TextView> getHeaderTextViewFunc)
        {
            this.getHeaderTextViewFunc = getHeaderTextViewFunc;
        }

        public override void InitializeViewHolder(View view)
        {
            headerTextView = getHeaderTextViewFunc(view);
        }

        protected override void OnItemBound()
        {
            headerTextView.Text = HeaderText;
        }
    }
}
