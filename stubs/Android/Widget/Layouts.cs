// Stand-in for Android.Widget's layouts (LinearLayout, RelativeLayout, FrameLayout, HorizontalScrollView): view groups that keep their children in order.
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
	/// <summary>
	/// No orientation, weights or measuring are kept; Android's LinearLayout places its children in
	/// a row or column.
	/// </summary>
	public class LinearLayout : ViewGroup
	{
		public LinearLayout(Context context) : base(context) { }

		public LinearLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }

		protected LinearLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
	}

	public class RelativeLayout : ViewGroup
	{
		public RelativeLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
	}

	public class FrameLayout : ViewGroup
	{
		public FrameLayout(Context context) : base(context) { }

		public FrameLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }

		protected FrameLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
	}

	public class HorizontalScrollView : FrameLayout
	{
		public HorizontalScrollView(Context context) : base(context) { }

		protected HorizontalScrollView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
	}
}
