/*
 * Expandable list adapter that shows each ListViewGroup as a group row and its Items as child
 * rows. Each row is drawn by a view-holder cell type given as a type argument. A holder is created
 * once per new row view, kept in the view's Tag and rebound when the view is reused. Child taps
 * raise SelectedItemChanged with the holder's current item. SetItems only swaps the data; callers
 * must still tell the list that it changed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Views;
using Android.Widget;
using Torvevik.Core.Mobile.Common.UI;
using Torvevik.Core.Mobile.Droid.UI.ListViewAdapters;

namespace VALDATRO.Mobile.Droid.UI
{
    public class ExpandableListViewAdapter<TObject, THeaderViewHolder, TItemViewHolder> : BaseExpandableListAdapter
        where TObject : new()
        where THeaderViewHolder : BaseListViewCell<ListViewGroup<TObject>>, new()
        where TItemViewHolder : BaseListViewCell<TObject>, new()
    {
        protected readonly Activity Context;
        public event SelectedItemChangedEvent<TObject> SelectedItemChanged;
        protected List<ListViewGroup<TObject>> Items;

        public ExpandableListViewAdapter(Activity context, List<ListViewGroup<TObject>> items)
        {
            Context = context;
            Items = items;
        }

        public override global::Android.Views.View GetGroupView(int groupPosition, bool isExpanded, View convertView, ViewGroup parent)
        {
            View view;
            THeaderViewHolder holder;
            // A null convertView means no recycled row is available. The code creates the holder,
            // inflates its layout and stores the holder in Tag so a later reuse can recover it.
            if (convertView == null)
            {
                holder = new THeaderViewHolder();
                view = Context.LayoutInflater.Inflate(holder.GetLayoutId(), null);
                holder.InitializeViewHolder(view);
                view.Tag = holder;
            }
            else
            {
                view = convertView;
                holder = (THeaderViewHolder)view.Tag;
            }

            holder.BindItem(Items[groupPosition]);
            return view;
        }

        public override View GetChildView(int groupPosition, int childPosition, bool isLastChild, View convertView, ViewGroup parent)
        {
            View view;
            TItemViewHolder holder;
            if (convertView == null)
            {
                holder = new TItemViewHolder();
                view = Context.LayoutInflater.Inflate(holder.GetLayoutId(), null);
                holder.InitializeViewHolder(view);
                view.Tag = holder;
                // The click handler is attached only when the row view is first created, and only
                // if SelectedItemChanged has subscribers at that moment; rows created earlier
                // never raise it. It reads holder.CurrentItem when clicked, not the item bound
                // when the view was created.
                if (SelectedItemChanged != null)
                {
                    view.Click += (sender, e) => { SelectedItemChanged(holder.CurrentItem); };
                }
            }
            else
            {
                view = convertView;
                holder = (TItemViewHolder)view.Tag;
            }

            holder.BindItem(Items[groupPosition].Items[childPosition]);
            return view;
        }

        public override int GetChildrenCount(int groupPosition)
        {
            return Items[groupPosition].Items.Count();
        }

        public override int GroupCount => Items.Count;

        public void SetItems(List<ListViewGroup<TObject>> items)
        {
            Items = items;
        }

        public override Java.Lang.Object GetChild(int groupPosition, int childPosition)
        {
            return null;
        }


        /// <summary>
        /// Ids are plain positions, which fits HasStableIds being false.
        /// </summary>
        public override long GetChildId(int groupPosition, int childPosition)
        {
            return childPosition;
        }

        public override Java.Lang.Object GetGroup(int groupPosition)
        {
            return null;
        }

        public override long GetGroupId(int groupPosition)
        {
            return groupPosition;
        }

        public override bool IsChildSelectable(int groupPosition, int childPosition)
        {
            return true;
        }

        public override bool HasStableIds => false;
    }
}
