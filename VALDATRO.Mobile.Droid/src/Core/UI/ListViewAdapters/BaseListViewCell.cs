using Android.Graphics;
using Android.Views;
using Android.Widget;
using Torvevik.Core.Mobile.Droid.Extensions;

namespace Torvevik.Core.Mobile.Droid.UI.ListViewAdapters
{
    /// <summary>
    /// View holder of one list row: it finds its views once and is bound to each item the row shows.
    /// It rides in the row view's Tag, so it is a Java object.
    /// </summary>
    public abstract class BaseListViewCell<T> : Java.Lang.Object
    {
        public T CurrentItem { get; private set; }

        public abstract int GetLayoutId();

        public abstract void InitializeViewHolder(View view);

        public void BindItem(T item)
        {
            CurrentItem = item;
            OnItemBound();
        }

        protected abstract void OnItemBound();

        protected void SetCustomFonts(Typeface typeface, params TextView[] textViews)
        {
            TextViewExtensions.SetCustomFonts(typeface, textViews);
        }
    }
}
