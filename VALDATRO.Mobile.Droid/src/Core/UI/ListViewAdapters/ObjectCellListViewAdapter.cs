using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Views;
using Android.Widget;
using Torvevik.Core.Mobile.Common.UI;

namespace Torvevik.Core.Mobile.Droid.UI.ListViewAdapters
{
    /// <summary>
    /// List and spinner adapter that shows objects through their view holder cells. Given sections,
    /// each section's title becomes a header row (view type 0) ahead of its items (view type 1).
    /// </summary>
    public class ObjectCellListViewAdapter<TObject, TViewHolder> : BaseAdapter<TObject>
        where TViewHolder : BaseListViewCell<TObject>, new()
    {
        protected readonly Activity Context;
        protected readonly Func<ListView> GetBoundListViewFunc;
        readonly int headerLayoutId;
        readonly Func<View, TextView> headerFunc;

        public ObjectCellListViewAdapter(Activity context, List<TableViewSection<TObject>> sections, int headerLayoutId, Func<View, TextView> headerFunc, Func<ListView> listVwFunc)
        {
            Context = context;
            this.headerLayoutId = headerLayoutId;
            this.headerFunc = headerFunc;
            GetBoundListViewFunc = listVwFunc;
            SetSections(sections);
        }

        public ObjectCellListViewAdapter(Activity context, List<TObject> items, Func<ListView> listVwFunc = null)
        {
            Context = context;
            GetBoundListViewFunc = listVwFunc;
            SetItems(items);
        }

        /// <summary>
        /// The items of every section, in row order without the headers.
        /// </summary>
        public List<TObject> Items { get; private set; }

        /// <summary>
        /// Header titles by their row position.
        /// </summary>
        public Dictionary<int, string> SectionHeaders { get; private set; }

        /// <summary>
        /// The list is kept as given, without headers. Callers notify afterwards.
        /// </summary>
        public void SetItems(List<TObject> items)
        {
            Items = items;
            SectionHeaders = new Dictionary<int, string>();
        }

        public void SetSections(List<TableViewSection<TObject>> sections)
        {
            Items = new List<TObject>();
            SectionHeaders = new Dictionary<int, string>();

            foreach (var section in sections)
            {
                SectionHeaders.Add(Items.Count + SectionHeaders.Count, section.HeaderTitle);
                Items.AddRange(section.Items);
            }
        }

        public override int Count
        {
            get { return Items.Count + SectionHeaders.Count; }
        }

        public override int ViewTypeCount
        {
            get { return 2; }
        }

        public override int GetItemViewType(int position)
        {
            return SectionHeaders.ContainsKey(position) ? 0 : 1;
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        /// <summary>
        /// Takes a ListView click position, which counts the list's own header views; headers and
        /// positions outside the items give the default.
        /// </summary>
        public override TObject this[int position]
        {
            get
            {
                if (GetBoundListViewFunc != null)
                    position -= GetBoundListViewFunc().HeaderViewsCount;

                if (position < 0 || position >= Count || GetItemViewType(position) == 0)
                    return default(TObject);

                return ItemAt(position);
            }
        }

        /// <summary>
        /// The item on an item row: the row position less the header rows above it.
        /// </summary>
        TObject ItemAt(int position)
        {
            return Items[position - SectionHeaders.Count(x => x.Key < position)];
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            View view = convertView;

            if (GetItemViewType(position) == 0)
            {
                var header = convertView?.Tag as HeaderCellViewHolder;
                if (header == null)
                {
                    header = new HeaderCellViewHolder(headerFunc);
                    view = Context.LayoutInflater.Inflate(headerLayoutId, null);
                    header.InitializeViewHolder(view);
                    view.Tag = header;
                }

                header.BindHeader(SectionHeaders[position]);
                return view;
            }

            var cell = convertView?.Tag as TViewHolder;
            if (cell == null)
            {
                cell = new TViewHolder();
                view = Context.LayoutInflater.Inflate(cell.GetLayoutId(), null);
                cell.InitializeViewHolder(view);
                view.Tag = cell;
            }

            cell.BindItem(ItemAt(position));
            return view;
        }
    }
}
