// Stand-in for the app process's main thread (ActivityThread and its Looper): one thread runs every UI callback through a single-threaded SynchronizationContext, starts and finishes activities, and lays out the shown windows when its queue drains.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Android.Content;
using Android.Runtime;
using Android.Views;

namespace Android.App
{
	internal static class ActivityThread
	{
		static readonly Looper looper = new Looper();

		internal static Application Application { get; private set; }

		// The activity stack (last is on top) and the dialogs shown, in the order they were shown.
		internal static readonly List<Activity> Activities = new List<Activity>();
		internal static readonly List<Dialog> Dialogs = new List<Dialog>();

		internal static Activity Current { get { return Activities.LastOrDefault(); } }

		// The app's data folder (files, preferences), kept from one start to the next as a device keeps it.
		internal static readonly string DataDir = Path.Combine(Path.GetTempPath(), "android-stand-in-data");

		internal static void Post(Action action) { looper.Post(_ => action(), null); }

		// Runs on the main thread and waits for it; an exception is thrown to the caller.
		internal static void Run(Action action) { looper.Send(_ => action(), null); }

		internal static void RunOnUiThread(Action action)
		{
			if (looper.IsCurrent)
				action();
			else
				Post(action);
		}

		internal static bool WaitIdle(TimeSpan timeout) { return looper.WaitIdle(timeout); }

		internal static void RequestLayout() { looper.RequestLayout(); }

		// What Android does at launch: the app's Application (or the base one), its OnCreate, then the launcher activity.
		internal static void Launch(Type applicationType, Type launcher)
		{
			Post(() =>
			{
				Application = applicationType == null ? new Application() : (Application)Create(applicationType);
				Application.OnCreate();
				StartActivity(new Intent(Application, launcher).SetAction(Intent.ActionMain));
			});
		}

		// A class made the way Android makes it: the parameterless constructor, or the (IntPtr, JniHandleOwnership) one.
		internal static object Create(Type type)
		{
			try
			{
				return type.GetConstructor(Type.EmptyTypes) != null
					? Activator.CreateInstance(type)
					: Activator.CreateInstance(type, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new object[] { IntPtr.Zero, JniHandleOwnership.DoNotTransfer }, null);
			}
			catch (TargetInvocationException e) when (e.InnerException != null)
			{
				throw e.InnerException;
			}
		}

		// An intent for an activity class starts it on the main thread; any other intent goes to another app, which the device shows.
		internal static void StartActivity(Intent intent)
		{
			if (intent.Component == null)
			{
				Console.WriteLine("opened: " + intent);
				return;
			}
			Post(() => LaunchActivity(intent));
		}

		static void LaunchActivity(Intent intent)
		{
			var previous = Current;
			var activity = (Activity)Create(intent.Component);
			var attribute = intent.Component.GetCustomAttribute<ActivityAttribute>();
			activity.Intent = intent;
			activity.Title = attribute?.Label ?? intent.Component.Name;
			previous?.PerformPause();
			Activities.Add(activity);
			try
			{
				activity.PerformCreate();
				activity.PerformResume();
			}
			catch
			{
				Activities.Remove(activity);
				previous?.PerformResume();
				throw;
			}
			if (previous != null)
			{
				previous.PerformStop();
				if (previous.GetType().GetCustomAttribute<ActivityAttribute>()?.NoHistory == true)
					Finish(previous);
			}
		}

		// The activity leaves the stack on the main thread; the one below it, if any, resumes.
		internal static void Finish(Activity activity)
		{
			Post(() =>
			{
				if (!Activities.Contains(activity))
					return;
				var top = activity == Current;
				if (top)
					activity.PerformPause();
				Activities.Remove(activity);
				Dialogs.RemoveAll(d => d.Owner == activity);
				if (top)
					Current?.PerformResume();
				activity.PerformStop();
				activity.PerformDestroy();
			});
		}

		// Lays out the top activity's window and its dialogs (lists bind their rows, spinners report their selection).
		static void PerformTraversals()
		{
			var activity = Current;
			if (activity == null)
				return;
			foreach (var root in new[] { activity.Content }.Concat(Dialogs.Where(d => d.Owner == activity && d.ContentView != null).Select(d => d.ContentView)).ToList())
				Traverse(root);
		}

		static void Traverse(View view)
		{
			if (view.Visibility != ViewStates.Visible)
				return;
			view.Layout();
			foreach (var child in view.Shown.ToList())
				Traverse(child);
			if (view is Android.Widget.AdapterView list)
				foreach (var row in list.Rows.ToList())
					Traverse(row.View);
		}

		// An exception no one caught: Android would end the app; the device reports it and goes on.
		internal static void Crash(Exception e)
		{
			Console.WriteLine("crash: " + e.GetType().FullName + ": " + e.Message);
			Console.Error.WriteLine(e);
		}

		sealed class Looper : SynchronizationContext
		{
			readonly object gate = new object();
			readonly Queue<(SendOrPostCallback Callback, object State)> queue = new Queue<(SendOrPostCallback, object)>();
			Thread thread;
			bool busy, layoutRequested;
			int operations;
			long done;

			internal bool IsCurrent { get { return Thread.CurrentThread == thread; } }

			public override void Post(SendOrPostCallback d, object state)
			{
				lock (gate)
				{
					if (thread == null)
					{
						thread = new Thread(Loop) { IsBackground = true, Name = "main" };
						thread.Start();
					}
					queue.Enqueue((d, state));
					Monitor.PulseAll(gate);
				}
			}

			public override void Send(SendOrPostCallback d, object state)
			{
				if (IsCurrent)
				{
					d(state);
					return;
				}
				Exception error = null;
				using (var finished = new ManualResetEventSlim())
				{
					Post(_ =>
					{
						try { d(state); }
						catch (Exception e) { error = e; }
						finally { finished.Set(); }
					}, null);
					finished.Wait();
				}
				if (error != null)
					throw new TargetInvocationException(error);
			}

			// Counts the async void methods started on this thread and not yet finished.
			public override void OperationStarted()
			{
				lock (gate)
					operations++;
			}

			public override void OperationCompleted()
			{
				lock (gate)
				{
					operations--;
					Monitor.PulseAll(gate);
				}
			}

			public override SynchronizationContext CreateCopy() { return this; }

			internal void RequestLayout()
			{
				lock (gate)
				{
					layoutRequested = true;
					Monitor.PulseAll(gate);
				}
			}

			void Loop()
			{
				SetSynchronizationContext(this);
				while (true)
				{
					(SendOrPostCallback Callback, object State) item = default;
					lock (gate)
					{
						while (queue.Count == 0 && !layoutRequested)
						{
							busy = false;
							Monitor.PulseAll(gate);
							Monitor.Wait(gate);
						}
						busy = true;
						if (queue.Count > 0)
							item = queue.Dequeue();
						else
							layoutRequested = false;
						done++;
					}
					try
					{
						if (item.Callback != null)
							item.Callback(item.State);
						else
							PerformTraversals();
					}
					catch (Exception e)
					{
						Crash(e);
					}
				}
			}

			bool Idle { get { return !busy && queue.Count == 0 && !layoutRequested && operations == 0; } }

			// True once the queue is empty, nothing runs and no async void method is outstanding, and it stays so for a moment.
			internal bool WaitIdle(TimeSpan timeout)
			{
				var deadline = DateTime.UtcNow + timeout;
				lock (gate)
				{
					while (true)
					{
						while (!Idle)
						{
							var left = deadline - DateTime.UtcNow;
							if (left <= TimeSpan.Zero || !Monitor.Wait(gate, left))
								return false;
						}
						var seen = done;
						Monitor.Wait(gate, 30);
						if (Idle && seen == done)
							return true;
					}
				}
			}
		}
	}
}
