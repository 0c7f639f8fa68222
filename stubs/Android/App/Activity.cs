// Stand-in for Android.App.Application, Activity and Service: their lifecycle calls come from ActivityThread; an activity's window is a FrameLayout holding its content.
using System;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace Android.App
{
	public class Application : Context
	{
		public Application() { }

		public Application(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

		public virtual void OnCreate() { }
	}

	public class Activity : Context
	{
		internal readonly FrameLayout Content;
		internal readonly Android.Support.V4.App.FragmentManager Fragments;
		internal Menu OptionsMenu;
		LayoutInflater layoutInflater;

		public Activity()
		{
			Content = new FrameLayout(this);
			Fragments = new Android.Support.V4.App.FragmentManager(this, null);
		}

		public Intent Intent { get; set; }

		public string Title { get; set; }

		public LayoutInflater LayoutInflater { get { return layoutInflater ?? (layoutInflater = new LayoutInflater(this)); } }

		public MenuInflater MenuInflater { get { return new MenuInflater(); } }

		public FragmentManager FragmentManager { get { return Fragments; } }

		public void SetContentView(int layoutResID)
		{
			Content.RemoveAllViews();
			LayoutInflater.Inflate(layoutResID, Content);
		}

		public T FindViewById<T>(int id) where T : View { return (T)Content.FindViewById(id); }

		public void RunOnUiThread(Action action) { ActivityThread.RunOnUiThread(action); }

		public virtual void Finish() { ActivityThread.Finish(this); }

		public virtual void OnBackPressed() { Finish(); }

		public virtual bool OnCreateOptionsMenu(IMenu menu) { return true; }

		public virtual bool OnOptionsItemSelected(IMenuItem item) { return false; }

		protected virtual void OnCreate(Bundle savedInstanceState) { }

		protected virtual void OnResume() { }

		protected virtual void OnPause() { }

		internal void PerformCreate()
		{
			OnCreate(null);
			Fragments.MoveTo(3);
		}

		// The options menu is made when the activity first shows.
		internal void PerformResume()
		{
			OnResume();
			Fragments.MoveTo(4);
			// The window is laid out again when it shows: lists changed while it was hidden bind their rows.
			ActivityThread.RequestLayout();
			if (OptionsMenu == null)
			{
				OptionsMenu = new Menu();
				OnCreateOptionsMenu(OptionsMenu);
			}
		}

		internal void PerformPause()
		{
			Fragments.MoveTo(3);
			OnPause();
		}

		internal void PerformStop()
		{
			Fragments.MoveTo(2);
		}

		internal void PerformDestroy()
		{
			Fragments.MoveTo(0);
		}
	}

	public abstract class Service : Context
	{

		// An intent delivered to the service (the intent filters of [IntentFilter]).
		internal virtual void HandleIntent(Intent intent) { }
	}
}
