// Stand-in for the support library's Android.Support.V4.Widget.SimpleCursorAdapter: rows of a layout whose TextViews show a cursor's columns.
using Android.Content;
using Android.Database;
using Android.Widget;

namespace Android.Support.V4.Widget
{
	// Rows of a layout whose TextViews (to) show the cursor's columns (from).
	public class SimpleCursorAdapter : BaseAdapter
	{
		readonly Context context;
		readonly int layout;
		readonly ICursor cursor;
		readonly string[] from;
		readonly int[] to;

		public SimpleCursorAdapter(Context context, int layout, ICursor c, string[] from, int[] to)
		{
			this.context = context;
			this.layout = layout;
			cursor = c;
			this.from = from;
			this.to = to;
		}

		public override int Count { get { return cursor.Count; } }

		public override Java.Lang.Object GetItem(int position)
		{
			cursor.MoveToPosition(position);
			return (Java.Lang.Object)cursor;
		}

		public override long GetItemId(int position)
		{
			cursor.MoveToPosition(position);
			return cursor.GetInt(cursor.GetColumnIndex("_id"));
		}

		public override global::Android.Views.View GetView(int position, global::Android.Views.View convertView, global::Android.Views.ViewGroup parent)
		{
			var view = convertView ?? new global::Android.Views.LayoutInflater(context).Inflate(layout, parent, false);
			cursor.MoveToPosition(position);
			for (var i = 0; i < from.Length; i++)
				view.FindViewById<TextView>(to[i]).Text = cursor.GetString(cursor.GetColumnIndex(from[i]));
			return view;
		}
	}
}
