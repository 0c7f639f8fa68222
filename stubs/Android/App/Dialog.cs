// Stand-in for Android.App.Dialog and AlertDialog: a shown dialog belongs to the activity it was made for; the device shows it and presses its buttons and items.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Views;

namespace Android.App
{
	public class Dialog : Java.Lang.Object, IDialogInterface
	{
		internal Activity Owner;
		internal View ContentView;
		internal string TitleText;
		internal bool Cancelable = true;
		internal Action Dismissed;

		public Dialog(Context context)
		{
			Owner = context as Activity ?? ActivityThread.Current;
		}

		internal bool IsShowing { get { return ActivityThread.Dialogs.Contains(this); } }

		public void SetTitle(string title) { TitleText = title; }

		public void SetContentView(View view) { ContentView = view; }

		public void SetCancelable(bool flag) { Cancelable = flag; }

		public void Show()
		{
			if (!IsShowing)
				ActivityThread.Dialogs.Add(this);
			ActivityThread.RequestLayout();
		}

		public void Dismiss()
		{
			Hide();
			Dismissed?.Invoke();
		}

		/// <summary>
		/// Cancel only dismisses, since there is no cancel listener. Android's Cancel first
		/// notifies the dialog's cancel listener and then dismisses.
		/// </summary>
		public void Cancel() { Dismiss(); }

		// Off the screen without the dismiss callback (a stopped dialog fragment).
		internal void Hide() { ActivityThread.Dialogs.Remove(this); }
	}

	public class AlertDialog : Dialog
	{
		internal const int Positive = -1, Negative = -2, Neutral = -3;
		internal string Message;
		internal string[] Items;
		internal EventHandler<DialogClickEventArgs> ItemsHandler;
		internal readonly SortedDictionary<int, (string Text, EventHandler<DialogClickEventArgs> Handler)> Buttons = new SortedDictionary<int, (string, EventHandler<DialogClickEventArgs>)>();

		protected AlertDialog(Context context) : base(context) { }

		// A press of a button (Positive, Negative, Neutral) or an item: its handler hears it, then the dialog goes.
		internal void Click(int which)
		{
			var handler = which >= 0 ? ItemsHandler : Buttons[which].Handler;
			handler?.Invoke(this, new DialogClickEventArgs(which));
			Dismiss();
		}

		public class Builder : Java.Lang.Object
		{
			readonly AlertDialog dialog;

			public Builder(Context context) { dialog = new AlertDialog(context); }

			public Builder SetTitle(string title)
			{
				dialog.SetTitle(title);
				return this;
			}

			public Builder SetMessage(string message)
			{
				dialog.Message = message;
				return this;
			}

			public Builder SetCancelable(bool cancelable)
			{
				dialog.SetCancelable(cancelable);
				return this;
			}

			public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler)
			{
				dialog.Buttons[Positive] = (text, handler);
				return this;
			}

			public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler)
			{
				dialog.Buttons[Negative] = (text, handler);
				return this;
			}

			public Builder SetItems(string[] items, EventHandler<DialogClickEventArgs> handler)
			{
				dialog.Items = items;
				dialog.ItemsHandler = handler;
				return this;
			}

			/// <summary>
			/// Create returns the one dialog the builder has been filling, so calling it twice
			/// gives the same instance. Android's builder makes a new dialog on each call.
			/// </summary>
			public AlertDialog Create() { return dialog; }
		}
	}
}

namespace Android.Content
{
	public interface IDialogInterface : Android.Runtime.IJavaObject
	{
	}

	public class DialogClickEventArgs : System.EventArgs
	{
		public DialogClickEventArgs(int which) { Which = which; }

		public int Which { get; }
	}
}
