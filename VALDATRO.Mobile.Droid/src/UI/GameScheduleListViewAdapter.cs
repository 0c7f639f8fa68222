/*
 * List adapter for game schedules that puts section headers and items in one flat row index, where
 * SectionHeaders maps a row position to its header text. When a section titled "UPCOMING GAMES"
 * exists and row 0 is a header, that row becomes a third row type. One AddToCalendarViewHolder
 * kept on the adapter draws it. GetView creates or reuses a holder by row type, then binds the
 * header text, or the item found by subtracting the headers at or before the row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Views;
using Android.Widget;
using Torvevik.Core.Mobile.Droid.UI.ListViewAdapters;
using Android.App;
using Torvevik.Core.Common.PubSub;

namespace VALDATRO.Mobile.Droid.UI
{
    public class GameScheduleListViewAdapter<TObject, TViewHolder> : CustomHeaderObjectCellListViewAdapter<TObject, TViewHolder>
        where TViewHolder : BaseListViewCell<TObject>, new()
    {
        /// <summary>
        /// One instance serves every inflation of the calendar header, so its mode and favorite
        /// flags outlive recycled views.
        /// </summary>
        private AddToCalendarViewHolder addToCalViewHolder;
        /// <summary>
        /// Read only when that holder is first created.
        /// </summary>
        public bool InitiallyAllFavorited { get; set; }

        public GameScheduleListViewAdapter(Activity context, List<Torvevik.Core.Mobile.Common.UI.TableViewSection<TObject>> sections, Func<ListView> listVwFunc = null) : 
            base(context, sections, listVwFunc, Resource.Layout.TableSectionHeader)
        {
        }

        public GameScheduleListViewAdapter(Activity context, List<TObject> items) : base(context, items, null)
        {
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            View view;
            var headerViewHolder = default(HeaderCellViewHolder);
            var itemViewHolder = default(TViewHolder);

            var rowType = GetItemViewType(position);

            // A recycled view without a tag has no holder, so it is treated like a new view.
            if (convertView == null || convertView.Tag == null)
            {
                if (rowType == RowType.AddToCalendarHeader)
                {
                    if (addToCalViewHolder == null)
                    {
                        // Later inflations reuse this holder and call InitializeViewHolder again,
                        // which points its fields at the newest view.
                        addToCalViewHolder = new AddToCalendarViewHolder(HeaderFunc, InitiallyAllFavorited);
                    }

                    view = Context.LayoutInflater.Inflate(Resource.Layout.UpcomingGamesHeader, null);
                    addToCalViewHolder.InitializeViewHolder(view);
                    view.Tag = addToCalViewHolder;
                }
                else if (rowType == RowType.Header)
                {
                    headerViewHolder = new HeaderCellViewHolder(HeaderFunc);
                    view = Context.LayoutInflater.Inflate(Resource.Layout.TableSectionHeader, null);
                    headerViewHolder.InitializeViewHolder(view);
                    view.Tag = headerViewHolder;
                }
                else
                {
                    itemViewHolder = new TViewHolder();
                    view = Context.LayoutInflater.Inflate(itemViewHolder.GetLayoutId(), null);
                    itemViewHolder.InitializeViewHolder(view);
                    view.Tag = itemViewHolder;
                }
            }
            else
            {
                view = convertView;

                if (rowType == RowType.AddToCalendarHeader)
                {
                    addToCalViewHolder = ((AddToCalendarViewHolder)view.Tag);
                }
                else if (rowType == RowType.Header)
                {
                    headerViewHolder = ((HeaderCellViewHolder)view.Tag);
                }
                else
                {
                    itemViewHolder = (TViewHolder)view.Tag;
                }
            }

            if (rowType == RowType.AddToCalendarHeader)
            {
                // Single throws unless exactly one header is keyed at this row position.
                addToCalViewHolder.BindHeader(SectionHeaders.Single(x => x.Key == position).Value);
            }
            else if (rowType == RowType.Header)
            {
                headerViewHolder.BindHeader(SectionHeaders.Single(x => x.Key == position).Value);
            }
            else
            {
                var itemPosition = GetItemPosition(position);
                itemViewHolder.BindItem(Items[itemPosition]);
            }

            return view;
        }

        private int GetItemPosition(int position)
        {
            // Each header at or before the row shifts items down by one. With headers at rows 0
            // and 4, row 5 gives item 3 and row 2 gives item 1.
            var headerCount = SectionHeaders.Count(x => x.Key <= position);
            return position - headerCount;
        }

        static class RowType
        {
            public static readonly int Header = 0;
            public static readonly int Item = 1;
            public static readonly int AddToCalendarHeader = 2;
        }

        public override int ViewTypeCount
        {
            get
            {
                // Every value GetItemViewType returns must be below this count, so the extra
                // calendar type is counted only when it can occur.
                return DisplayAddToCalendarControls ? 3 : 2;
            }
        }

        public override int GetItemViewType(int position)
        {
            // Only row 0 can become the calendar header, and only while an "UPCOMING GAMES"
            // section exists.
            if (DisplayAddToCalendarControls && position == 0 && base.GetItemViewType(position) == RowType.Header)
                return RowType.AddToCalendarHeader;

            return SectionHeaders.Keys.Contains(position) ? RowType.Header : RowType.Item;
        }

        bool DisplayAddToCalendarControls
        {
            get
            {
                return SectionHeaders.ContainsValue("UPCOMING GAMES");
            }
        }

        public override TObject this[int position]
        {
            get
            {
                var localPosition = position;

                // ListView positions include the list's own header views, so those are removed
                // first; with one header view, position 3 maps to row 2.
                if (GetBoundListViewFunc != null)
                    localPosition -= GetBoundListViewFunc().HeaderViewsCount;

                var itemViewType = GetItemViewType(localPosition);

                // Header rows have no backing object, so default is returned.
                if (itemViewType == RowType.Header || itemViewType == RowType.AddToCalendarHeader)
                    return default(TObject);

                var itemPosition = GetItemPosition(localPosition);
                return Items[itemPosition];
            }
        }
    }
}
