// Stand-in for Android.Widget's adapters: the app's adapters derive from these; the list views ask them for their rows.
using System;
using Android.Content;
using Android.Runtime;
using Android.Views;

namespace Android.Widget
{
	/// <summary>
	/// Only four of the members of Android's Adapter are declared; the platform interface also has
	/// GetItem, ViewTypeCount, HasStableIds, IsEmpty and data-set observer registration.
	/// </summary>
	public interface IAdapter : IJavaObject
	{
		int Count { get; }

		long GetItemId(int position);

		int GetItemViewType(int position);

		View GetView(int position, View convertView, ViewGroup parent);
	}

	public interface IListAdapter : IAdapter
	{
	}

	public interface ISpinnerAdapter : IAdapter
	{
	}

	public abstract class BaseAdapter : Java.Lang.Object, IListAdapter, ISpinnerAdapter
	{
		public BaseAdapter() { }

		protected BaseAdapter(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

		// The list views showing this adapter rebind their rows on the next layout.
		internal event Action Changed;

		public abstract int Count { get; }

		public abstract Java.Lang.Object GetItem(int position);

		public abstract long GetItemId(int position);

		public abstract View GetView(int position, View convertView, ViewGroup parent);

		public virtual int GetItemViewType(int position) { return 0; }

		public virtual int ViewTypeCount { get { return 1; } }

		public virtual void NotifyDataSetChanged() { Changed?.Invoke(); }
	}

	public abstract class BaseAdapter<T> : BaseAdapter
	{
		public abstract T this[int position] { get; }

		public override Java.Lang.Object GetItem(int position) { return this[position] as Java.Lang.Object; }
	}

	// Referenced by the app only as an alias.
	public abstract class ArrayAdapter : BaseAdapter
	{
	}

	public interface IExpandableListAdapter : IJavaObject
	{
		int GroupCount { get; }

		int GetChildrenCount(int groupPosition);

		View GetGroupView(int groupPosition, bool isExpanded, View convertView, ViewGroup parent);

		View GetChildView(int groupPosition, int childPosition, bool isLastChild, View convertView, ViewGroup parent);
	}

	public abstract class BaseExpandableListAdapter : Java.Lang.Object, IExpandableListAdapter
	{
		internal event Action Changed;

		public abstract int GroupCount { get; }

		public abstract bool HasStableIds { get; }

		public abstract int GetChildrenCount(int groupPosition);

		public abstract Java.Lang.Object GetGroup(int groupPosition);

		public abstract Java.Lang.Object GetChild(int groupPosition, int childPosition);

		public abstract long GetGroupId(int groupPosition);

		public abstract long GetChildId(int groupPosition, int childPosition);

		public abstract View GetGroupView(int groupPosition, bool isExpanded, View convertView, ViewGroup parent);

		public abstract View GetChildView(int groupPosition, int childPosition, bool isLastChild, View convertView, ViewGroup parent);

		public abstract bool IsChildSelectable(int groupPosition, int childPosition);

		public virtual void NotifyDataSetChanged() { Changed?.Invoke(); }
	}
}
