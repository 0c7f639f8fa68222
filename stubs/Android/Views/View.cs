// Stand-in for Android.Views.View and ViewGroup: plain objects holding their state; Click is raised by the device.
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Util;

namespace Android.Views
{
	public class View : Java.Lang.Object
	{
		/// <summary>
		/// One token is shared by every view, attached or not; on Android WindowToken is null for a
		/// view not attached to a window.
		/// </summary>
		static readonly IBinder windowToken = new Binder();
		ViewStates visibility;
		IOnClickListener clickListener;

		public View(Context context) { Context = context; }

		public View(Context context, IAttributeSet attrs) : this(context) { }

		protected View(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

		internal ViewGroup ParentView;

		// android:layout_gravity as written in the layout (a drawer's side).
		internal string LayoutGravity;

		public Context Context { get; }

		/// <summary>
		/// A view without android:id keeps Id 0 here, whereas Android starts it at NO_ID (-1), so
		/// FindViewById(0) matches views that have no id.
		/// </summary>
		public int Id { get; set; }

		public Java.Lang.Object Tag { get; set; }

		public Drawable Background { get; set; }

		public ViewGroup.LayoutParams LayoutParameters { get; set; }

		public bool Selected { get; set; }

		public bool Enabled { get; set; } = true;

		public bool Focusable { get; set; }

		public bool FocusableInTouchMode { get; set; }

		public bool Clickable { get; set; }

		public IBinder WindowToken { get { return windowToken; } }

		// Nothing is measured on this device, so a view has no size.
		public int Width { get; }

		public int Height { get; }

		public ViewStates Visibility
		{
			get { return visibility; }
			set
			{
				if (visibility == value)
					return;
				visibility = value;
				ActivityThread.RequestLayout();
			}
		}

		public event EventHandler Click;

		internal bool HasClickHandlers { get { return Click != null || clickListener != null; } }

		public bool PerformClick()
		{
			if (!HasClickHandlers)
				return false;
			clickListener?.OnClick(this);
			Click?.Invoke(this, EventArgs.Empty);
			return true;
		}

		/// <summary>
		/// Clickable is left as it is; Android's setOnClickListener also makes the view clickable.
		/// </summary>
		public void SetOnClickListener(IOnClickListener l) { clickListener = l; }

		// Runs the action on the main thread once the callbacks queued before it have run.
		public bool Post(Action action)
		{
			ActivityThread.Post(action);
			return true;
		}

		/// <summary>
		/// No focus is tracked, so this does nothing; Android's clears the view's focus.
		/// </summary>
		public void ClearFocus() { }

		public void SetBackgroundResource(int resid) { Background = ResourceTable.Drawable(resid); }

		public void SetBackgroundColor(Color color) { Background = new ColorDrawable(color); }

		public View FindViewById(int id) { return Find(id); }

		public T FindViewById<T>(int id) where T : View { return (T)Find(id); }

		internal virtual View Find(int id) { return Id == id ? this : null; }

		// The views drawn inside this one, in layout order.
		internal virtual IEnumerable<View> Shown { get { yield break; } }

		// Brings the view's content up to date before it is drawn (lists bind their rows here).
		internal virtual void Layout() { }

		// The layout attributes this stand-in honours.
		internal virtual void Apply(Func<string, string> attribute)
		{
			var id = attribute("id");
			if (id != null)
			{
				Id = ResourceTable.Reference(id);
				if (Id == 0)
					Console.Error.WriteLine("layout: no Resource.Id for " + id);
			}
			var background = attribute("background");
			if (background != null)
				Background = ResourceTable.Drawable(background);
			LayoutGravity = attribute("layout_gravity");
		}

		public interface IOnClickListener : IJavaObject
		{
			void OnClick(View v);
		}

		public interface IOnTouchListener : IJavaObject
		{
			bool OnTouch(View v, MotionEvent e);
		}
	}

	public abstract class ViewGroup : View
	{
		internal readonly List<View> Children = new List<View>();

		protected ViewGroup(Context context) : base(context) { }

		protected ViewGroup(Context context, IAttributeSet attrs) : base(context, attrs) { }

		protected ViewGroup(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

		public void AddView(View child) { AddView(child, -1); }

		public virtual void AddView(View child, int index)
		{
			if (child.ParentView != null)
				throw new InvalidOperationException("The specified child already has a parent. You must call removeView() on the child's parent first.");
			Children.Insert(index < 0 ? Children.Count : index, child);
			child.ParentView = this;
			ActivityThread.RequestLayout();
		}

		public void RemoveView(View view)
		{
			if (Children.Remove(view))
				view.ParentView = null;
			ActivityThread.RequestLayout();
		}

		public void RemoveAllViews()
		{
			foreach (var child in Children)
				child.ParentView = null;
			Children.Clear();
			ActivityThread.RequestLayout();
		}

		internal override View Find(int id)
		{
			if (Id == id)
				return this;
			foreach (var child in Children)
			{
				var found = child.Find(id);
				if (found != null)
					return found;
			}
			return null;
		}

		internal override IEnumerable<View> Shown { get { return Children; } }

		public class LayoutParams : Java.Lang.Object
		{
		}
	}

	public enum ViewStates
	{
		Visible = 0,
		Invisible = 4,
		Gone = 8
	}

	public enum SoftInput
	{
		AdjustResize = 16
	}

	public sealed class MotionEvent : Java.Lang.Object
	{
		MotionEvent() { }
	}

	public class InflateException : Exception
	{
		public InflateException(string message, Exception innerException = null) : base(message, innerException) { }
	}
}
