// Stand-in for Android.Widget's adapter views (ListView, ExpandableListView, Spinner): each asks its adapter for every row on layout, reusing the row view it had at that position.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
	public abstract class AdapterView : ViewGroup
	{
		protected AdapterView(Context context) : base(context) { }

		protected AdapterView(Context context, IAttributeSet attrs) : base(context, attrs) { }

		protected AdapterView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

		// The rows as last bound, with the label the device shows and takes for each ("3", or "1.2" for a group's child).
		internal readonly List<(string Label, View View, int Type)> Rows = new List<(string, View, int)>();

		internal bool Dirty = true;

		IAdapter adapter;

		// The adapter of the rows; the view binds them again when the adapter reports a change.
		public IAdapter Adapter
		{
			get { return adapter; }
			set
			{
				if (adapter is BaseAdapter old)
					old.Changed -= Invalidate;
				adapter = value;
				if (adapter is BaseAdapter changed)
					changed.Changed += Invalidate;
				Invalidate();
			}
		}

		internal void Invalidate()
		{
			Dirty = true;
			ActivityThread.RequestLayout();
		}

		// The row view a label had before, to be handed back to the adapter when the row keeps its view type.
		internal View Reuse(List<(string Label, View View, int Type)> old, string label, int type)
		{
			var row = old.FirstOrDefault(r => r.Label == label);
			return row.View != null && row.Type == type ? row.View : null;
		}

		public event EventHandler<ItemClickEventArgs> ItemClick;

		public event EventHandler<ItemSelectedEventArgs> ItemSelected;

		public bool PerformItemClick(View view, int position, long id)
		{
			if (ItemClick == null)
				return false;
			ItemClick(this, new ItemClickEventArgs(view, position, id));
			return true;
		}

		internal void RaiseItemSelected(int position)
		{
			ItemSelected?.Invoke(this, new ItemSelectedEventArgs(position));
		}

		public class ItemClickEventArgs : EventArgs
		{
			public ItemClickEventArgs(View view, int position, long id)
			{
				View = view;
				Position = position;
				Id = id;
			}

			public View View { get; }
			public int Position { get; }
			public long Id { get; }
		}

		public class ItemSelectedEventArgs : EventArgs
		{
			public ItemSelectedEventArgs(int position) { Position = position; }

			public int Position { get; }
		}

		public interface IOnItemClickListener : IJavaObject
		{
			void OnItemClick(AdapterView parent, View view, int position, long id);
		}
	}

	public class ListView : AdapterView
	{
		public ListView(Context context) : base(context) { }

		public ListView(Context context, IAttributeSet attrs) : base(context, attrs) { }

		protected ListView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

		// Header views (a list's only children) come before the adapter's rows and count in the positions.
		public void AddHeaderView(View v)
		{
			AddView(v);
		}

		public int HeaderViewsCount { get { return Children.Count; } }

		internal override void Layout()
		{
			if (!Dirty)
				return;
			Dirty = false;
			var old = Rows.ToList();
			Rows.Clear();
			for (var i = 0; Adapter != null && i < Adapter.Count; i++)
			{
				var label = (i + HeaderViewsCount).ToString();
				var type = Adapter.GetItemViewType(i);
				Rows.Add((label, Adapter.GetView(i, Reuse(old, label, type), this), type));
			}
		}

		// A tap on the row at a position (headers included): the row's own click handler if it has one, otherwise the list's ItemClick.
		internal void TapRow(int position)
		{
			var row = Rows.FirstOrDefault(r => r.Label == position.ToString());
			if (row.View != null && row.View.HasClickHandlers)
				row.View.PerformClick();
			else
				PerformItemClick(row.View, position, position >= HeaderViewsCount ? Adapter.GetItemId(position - HeaderViewsCount) : -1);
		}
	}

	public class ExpandableListView : ListView
	{
		IExpandableListAdapter adapter;
		readonly HashSet<int> expanded = new HashSet<int>();

		public ExpandableListView(Context context, IAttributeSet attrs) : base(context, attrs) { }

		public void SetAdapter(IExpandableListAdapter adapter)
		{
			if (this.adapter is BaseExpandableListAdapter old)
				old.Changed -= Invalidate;
			this.adapter = adapter;
			if (adapter is BaseExpandableListAdapter changed)
				changed.Changed += Invalidate;
			Invalidate();
		}

		public void SetGroupIndicator(Drawable groupIndicator) { }

		public event EventHandler<ChildClickEventArgs> ChildClick;

		// Groups show as "G", the children of an expanded group as "G.C".
		internal override void Layout()
		{
			if (!Dirty)
				return;
			Dirty = false;
			var old = Rows.ToList();
			Rows.Clear();
			for (var g = 0; adapter != null && g < adapter.GroupCount; g++)
			{
				var label = g.ToString();
				var open = expanded.Contains(g);
				Rows.Add((label, adapter.GetGroupView(g, open, Reuse(old, label, 0), this), 0));
				var count = open ? adapter.GetChildrenCount(g) : 0;
				for (var c = 0; c < count; c++)
				{
					label = g + "." + c;
					Rows.Add((label, adapter.GetChildView(g, c, c == count - 1, Reuse(old, label, 1), this), 1));
				}
			}
		}

		// A tap on a group opens or closes it.
		internal void TapGroup(int groupPosition)
		{
			if (!expanded.Remove(groupPosition))
				expanded.Add(groupPosition);
			Invalidate();
		}

		// A tap on a child: its row's own click handler if it has one, otherwise ChildClick.
		internal void TapChild(int groupPosition, int childPosition)
		{
			var row = Rows.FirstOrDefault(r => r.Label == groupPosition + "." + childPosition);
			if (row.View == null)
				throw new ArgumentException("group " + groupPosition + " has no child " + childPosition + " shown");
			if (row.View.HasClickHandlers)
				row.View.PerformClick();
			else
				ChildClick?.Invoke(this, new ChildClickEventArgs(groupPosition, childPosition));
		}

		public class ChildClickEventArgs : EventArgs
		{
			public ChildClickEventArgs(int groupPosition, int childPosition)
			{
				GroupPosition = groupPosition;
				ChildPosition = childPosition;
			}

			public int GroupPosition { get; }
			public int ChildPosition { get; }
		}
	}

	// Shows its selected row; ItemSelected is raised on layout whenever the selection differs from the last one reported, as on Android (also for the first row once there is one).
	public class Spinner : AdapterView
	{
		int selected = -1, reported = -1;

		public Spinner(Context context, IAttributeSet attrs) : base(context, attrs) { }

		public void SetSelection(int position)
		{
			selected = position;
			Invalidate();
		}

		internal int SelectedItemPosition { get { return selected; } }

		internal override void Layout()
		{
			if (!Dirty)
				return;
			Dirty = false;
			var old = Rows.ToList();
			Rows.Clear();
			var count = Adapter?.Count ?? 0;
			for (var i = 0; i < count; i++)
			{
				var type = Adapter.GetItemViewType(i);
				Rows.Add((i.ToString(), Adapter.GetView(i, Reuse(old, i.ToString(), type), this), type));
			}
			selected = count == 0 ? -1 : Math.Max(0, Math.Min(selected, count - 1));
			if (selected != reported)
			{
				reported = selected;
				if (selected >= 0)
					RaiseItemSelected(selected);
			}
		}
	}
}
