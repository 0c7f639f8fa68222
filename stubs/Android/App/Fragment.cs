// Stand-in for Android.App's fragments (Fragment, FragmentManager, FragmentTransaction, DialogFragment): fragments go through their lifecycle with their host, and their views really go into their containers (a DialogFragment's into its dialog).
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Android.App
{
	public class Fragment : Java.Lang.Object
	{
		// 0 none, 1 created, 2 view, 3 started, 4 resumed, as the host's state allows.
		internal int State;
		internal FragmentManager Manager;
		internal int ContainerId;
		internal ViewGroup Container;
		internal bool Detached;
		internal Dialog FragmentDialog;
		FragmentManager children;
		bool removing;

		public Fragment() { }

		protected Fragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

		public Activity Activity { get { return Manager?.Host; } }

		public Bundle Arguments { get; set; }

		public View View { get; private set; }

		public string Tag { get; internal set; }

		public FragmentManager ChildFragmentManager { get { return children ?? (children = new Android.Support.V4.App.FragmentManager(null, this)); } }

		public virtual void OnCreate(Bundle savedInstanceState) { }

		public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) { return null; }

		public virtual void OnResume() { }

		public virtual void OnPause() { }

		public virtual void OnStop() { }

		// A DialogFragment's dialog, made before its view, and what it does when dismissed.
		internal virtual Dialog CreateDialog() { return null; }

		internal virtual void DialogDismissed() { }

		internal void MoveTo(int target)
		{
			if (Detached)
				target = Math.Min(target, 1);
			while (State < target)
			{
				var next = State + 1;
				switch (next)
				{
					case 1:
						removing = false;
						// savedInstanceState is always null, because nothing is saved or restored
						// here. Android passes the saved state when it recreates a fragment.
						OnCreate(null);
						break;
					case 2:
						CreateView();
						break;
					case 3:
						FragmentDialog?.Show();
						break;
					case 4:
						OnResume();
						break;
				}
				State = next;
				children?.MoveTo(State);
			}
			while (State > target)
			{
				var next = State - 1;
				children?.MoveTo(next);
				switch (State)
				{
					case 4:
						OnPause();
						break;
					case 3:
						OnStop();
						FragmentDialog?.Hide();
						break;
					case 2:
						DestroyView();
						break;
				}
				State = next;
			}
		}

		void CreateView()
		{
			FragmentDialog = CreateDialog();
			if (FragmentDialog != null)
				FragmentDialog.Dismissed = () =>
				{
					DialogDismissed();
					if (!removing && Manager != null)
					{
						removing = true;
						Manager.BeginTransaction().Remove(this).Commit();
					}
				};
			var container = Container ?? (ContainerId == 0 ? null : Manager.FindContainer(ContainerId));
			View = OnCreateView(Activity.LayoutInflater, container, null);
			if (View != null && container != null)
				container.AddView(View);
			if (View != null)
				FragmentDialog?.SetContentView(View);
		}

		void DestroyView()
		{
			if (FragmentDialog != null)
			{
				FragmentDialog.Dismissed = null;
				FragmentDialog.Hide();
				FragmentDialog = null;
			}
			View?.ParentView?.RemoveView(View);
			View = null;
		}
	}

	public class FragmentManager : Java.Lang.Object
	{
		readonly Activity host;
		readonly Fragment parent;
		internal readonly List<Fragment> Added = new List<Fragment>();
		int state;

		// The activity's manager, or a fragment's child manager.
		internal FragmentManager(Activity host, Fragment parent)
		{
			this.host = host;
			this.parent = parent;
			state = parent?.State ?? 0;
		}

		internal Activity Host { get { return parent != null ? parent.Activity : host; } }

		public FragmentTransaction BeginTransaction() { return NewTransaction(); }

		internal virtual FragmentTransaction NewTransaction() { return new FragmentTransaction(this); }

		internal void MoveTo(int state)
		{
			this.state = state;
			foreach (var fragment in Added.ToList())
				fragment.MoveTo(state);
		}

		internal ViewGroup FindContainer(int id)
		{
			var root = parent != null ? parent.View : host.Content;
			return root?.FindViewById(id) as ViewGroup ?? throw new ArgumentException("No view found for id 0x" + id.ToString("x") + " (" + Android.Content.Res.ResourceTable.Name(id) + ") for fragment");
		}

		internal Fragment FindByTag(string tag) { return Added.FirstOrDefault(f => f.Tag == tag); }

		internal void Add(Fragment fragment, int containerId, ViewGroup container, string tag)
		{
			if (Added.Contains(fragment))
				return;
			fragment.Manager = this;
			fragment.ContainerId = containerId;
			fragment.Container = container;
			fragment.Tag = tag;
			fragment.Detached = false;
			Added.Add(fragment);
			fragment.MoveTo(state);
		}

		internal void Remove(Fragment fragment)
		{
			if (!Added.Remove(fragment))
				return;
			fragment.MoveTo(0);
			fragment.Manager = null;
		}

		internal void Replace(int containerId, Fragment fragment)
		{
			foreach (var other in Added.Where(f => f.ContainerId == containerId && f != fragment).ToList())
				Remove(other);
			Add(fragment, containerId, null, null);
		}

		internal void Detach(Fragment fragment)
		{
			fragment.Detached = true;
			fragment.MoveTo(1);
		}

		internal void Attach(Fragment fragment)
		{
			fragment.Detached = false;
			fragment.MoveTo(state);
		}
	}

	// Its operations run in order on the main thread after Commit (at once for a pager's pages).
	public class FragmentTransaction : Java.Lang.Object
	{
		readonly FragmentManager manager;
		readonly List<Action> operations = new List<Action>();

		internal FragmentTransaction(FragmentManager manager) { this.manager = manager; }

		public FragmentTransaction Replace(int containerViewId, Fragment fragment)
		{
			operations.Add(() => manager.Replace(containerViewId, fragment));
			return this;
		}

		internal FragmentTransaction Add(Fragment fragment, ViewGroup container, string tag)
		{
			operations.Add(() => manager.Add(fragment, container?.Id ?? 0, container, tag));
			return this;
		}

		internal FragmentTransaction Remove(Fragment fragment)
		{
			operations.Add(() => manager.Remove(fragment));
			return this;
		}

		internal FragmentTransaction Attach(Fragment fragment)
		{
			operations.Add(() => manager.Attach(fragment));
			return this;
		}

		internal FragmentTransaction Detach(Fragment fragment)
		{
			operations.Add(() => manager.Detach(fragment));
			return this;
		}

		public int Commit()
		{
			ActivityThread.Post(CommitNow);
			// The result is a fixed 0. Android returns the back stack entry id, or a negative
			// number when the transaction was not added to the back stack.
			return 0;
		}

		internal void CommitNow()
		{
			foreach (var operation in operations)
				operation();
			operations.Clear();
		}
	}

	public class DialogFragment : Fragment
	{
		public DialogFragment() { }

		public Dialog Dialog { get { return FragmentDialog; } }

		public virtual void Show(FragmentManager manager, string tag) { manager.BeginTransaction().Add(this, null, tag).Commit(); }

		public virtual void Dismiss() { FragmentDialog?.Dismiss(); }

		public virtual Dialog OnCreateDialog(Bundle savedInstanceState) { return new Dialog(Activity); }

		public virtual void OnDismiss(IDialogInterface dialog) { }

		internal override Dialog CreateDialog() { return OnCreateDialog(null); }

		internal override void DialogDismissed() { OnDismiss(FragmentDialog); }
	}
}
