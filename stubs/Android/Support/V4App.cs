// Stand-in for the support library's Android.Support.V4.App (FragmentActivity, Fragment, FragmentManager, FragmentTransaction, DialogFragment, FragmentPagerAdapter): the same fragments as Android.App's, typed as the support library types them.
using System;
using Android.OS;
using Android.Runtime;

namespace Android.Support.V4.App
{
	public class FragmentActivity : global::Android.App.Activity
	{
		public FragmentManager SupportFragmentManager { get { return Fragments; } }
	}

	public class Fragment : global::Android.App.Fragment
	{
		public Fragment() { }

		protected Fragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

		public new FragmentActivity Activity { get { return base.Activity as FragmentActivity; } }

		public new FragmentManager ChildFragmentManager { get { return (FragmentManager)base.ChildFragmentManager; } }
	}

	public class FragmentManager : global::Android.App.FragmentManager
	{
		internal FragmentManager(global::Android.App.Activity host, global::Android.App.Fragment parent) : base(host, parent) { }

		public new FragmentTransaction BeginTransaction() { return (FragmentTransaction)NewTransaction(); }

		internal override global::Android.App.FragmentTransaction NewTransaction() { return new FragmentTransaction(this); }
	}

	public class FragmentTransaction : global::Android.App.FragmentTransaction
	{
		internal FragmentTransaction(FragmentManager manager) : base(manager) { }
	}

	public class DialogFragment : Fragment
	{
		public DialogFragment() { }

		protected DialogFragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

		// A binding's object shows the Java object it stands for, as the JNI call does.
		public virtual void Show(FragmentManager manager, string tag)
		{
			if (JavaVM.Target(Handle) is DialogFragment java && java != this)
				java.Show(manager, tag);
			else
				manager.BeginTransaction().Add(this, null, tag).Commit();
		}

		public virtual void Dismiss() { FragmentDialog?.Dismiss(); }

		public virtual global::Android.App.Dialog OnCreateDialog(Bundle savedInstanceState) { return new global::Android.App.Dialog(base.Activity); }

		public virtual void OnDismiss(global::Android.Content.IDialogInterface dialog) { }

		internal override global::Android.App.Dialog CreateDialog() { return OnCreateDialog(null); }

		internal override void DialogDismissed() { OnDismiss(FragmentDialog); }
	}

	// Each page is a fragment of the manager, added into the pager when it comes within reach and detached (its view destroyed) when it goes out of it.
	public abstract class FragmentPagerAdapter : global::Android.Support.V4.View.PagerAdapter
	{
		readonly FragmentManager manager;

		protected FragmentPagerAdapter(FragmentManager fm) { manager = fm; }

		public abstract Fragment GetItem(int position);

		internal override Java.Lang.Object Instantiate(global::Android.Views.ViewGroup container, int position)
		{
			var tag = "android:switcher:" + container.Id + ":" + position;
			var fragment = manager.FindByTag(tag);
			var transaction = manager.BeginTransaction();
			if (fragment != null)
			{
				// A re-created pager (same id) takes the page back, as Android finds the container by id.
				fragment.Container = container;
				transaction.Attach(fragment);
			}
			else
				transaction.Add(fragment = GetItem(position), container, tag);
			transaction.CommitNow();
			return fragment;
		}

		internal override void Destroy(global::Android.Views.ViewGroup container, int position, Java.Lang.Object item)
		{
			manager.BeginTransaction().Detach((Fragment)item).CommitNow();
		}

		internal override bool IsViewFromObject(global::Android.Views.View view, Java.Lang.Object item) { return ((Fragment)item).View == view; }
	}
}

namespace Android.Support.V4.View
{
	public abstract class PagerAdapter : Java.Lang.Object
	{
		public abstract int Count { get; }

		internal abstract Java.Lang.Object Instantiate(global::Android.Views.ViewGroup container, int position);

		internal abstract void Destroy(global::Android.Views.ViewGroup container, int position, Java.Lang.Object item);

		internal abstract bool IsViewFromObject(global::Android.Views.View view, Java.Lang.Object item);
	}

	// Shows its current page only, and keeps the pages beside it instantiated too, as Android's offscreen page limit of one does; a swipe is the device's `select ID POSITION`.
	public class ViewPager : global::Android.Views.ViewGroup
	{
		readonly System.Collections.Generic.Dictionary<int, Java.Lang.Object> pages = new System.Collections.Generic.Dictionary<int, Java.Lang.Object>();
		PagerAdapter adapter;
		int current;

		public ViewPager(global::Android.Content.Context context, global::Android.Util.IAttributeSet attrs) : base(context, attrs) { }

		public PagerAdapter Adapter
		{
			get { return adapter; }
			set
			{
				foreach (var page in pages)
					adapter.Destroy(this, page.Key, page.Value);
				pages.Clear();
				adapter = value;
				current = 0;
				Populate();
			}
		}

		public int CurrentItem
		{
			get { return current; }
			set
			{
				if (adapter == null || value == current || value < 0 || value >= adapter.Count)
					return;
				current = value;
				Populate();
				PageSelected?.Invoke(this, new PageSelectedEventArgs(value));
			}
		}

		public event EventHandler<PageSelectedEventArgs> PageSelected;

		internal int PageCount { get { return adapter?.Count ?? 0; } }

		internal override System.Collections.Generic.IEnumerable<global::Android.Views.View> Shown
		{
			get
			{
				pages.TryGetValue(current, out var page);
				return Children.FindAll(child => page != null && adapter.IsViewFromObject(child, page));
			}
		}

		// Destroys the pages out of reach of the current one, then instantiates the current page and those beside it.
		void Populate()
		{
			foreach (var position in new System.Collections.Generic.List<int>(pages.Keys))
				if (Math.Abs(position - current) > 1)
				{
					adapter.Destroy(this, position, pages[position]);
					pages.Remove(position);
				}
			var count = adapter?.Count ?? 0;
			foreach (var position in new[] { current, current - 1, current + 1 })
				if (position >= 0 && position < count && !pages.ContainsKey(position))
					pages[position] = adapter.Instantiate(this, position);
		}

		public class PageSelectedEventArgs : EventArgs
		{
			public PageSelectedEventArgs(int position) { Position = position; }

			public int Position { get; }
		}
	}
}

namespace Android.Support.V4.Widget
{
	// Its drawers (children with android:layout_gravity start, left, end or right) show only while open.
	public class DrawerLayout : global::Android.Views.ViewGroup
	{
		readonly System.Collections.Generic.HashSet<global::Android.Views.View> open = new System.Collections.Generic.HashSet<global::Android.Views.View>();

		public DrawerLayout(global::Android.Content.Context context, global::Android.Util.IAttributeSet attrs) : base(context, attrs) { }

		public void OpenDrawer(global::Android.Views.View drawerView)
		{
			open.Add(drawerView);
			global::Android.App.ActivityThread.RequestLayout();
		}

		public void CloseDrawer(global::Android.Views.View drawerView) { open.Remove(drawerView); }

		internal static bool IsDrawer(global::Android.Views.View view)
		{
			return view.LayoutGravity != null && System.Array.Exists(view.LayoutGravity.Split('|'), g => g == "start" || g == "left" || g == "end" || g == "right");
		}

		internal override System.Collections.Generic.IEnumerable<global::Android.Views.View> Shown
		{
			get
			{
				foreach (var child in Children)
					if (!IsDrawer(child) || open.Contains(child))
						yield return child;
			}
		}
	}
}
