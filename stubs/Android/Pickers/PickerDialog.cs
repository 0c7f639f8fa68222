// Stand-in for the Java side of com.zennovia.betterpickers: what its builders and picker dialogs share. A shown dialog waits for the value the device (`pick …`) or a test gives through PickerHost.
using System;
using System.Collections.Generic;
using PickerHost = Android.App.PickerHost;
using Android.Content;
using Android.Runtime;
using Android.Support.V4.App;

namespace Com.Zennovia.Betterpickers
{
	// The settings every builder keeps; its show() opens its dialog through the FragmentManager it was given.
	internal abstract class PickerBuilder
	{
		internal FragmentManager Manager;
		internal Fragment TargetFragment;
		internal int Reference = -1;
		internal readonly List<object> Handlers = new List<object>();

		protected void Show(PickerDialog dialog, string tag)
		{
			if (Manager == null)
			{
				Console.Error.WriteLine(GetType().Name + ": FragmentManager is null");
				return;
			}
			dialog.Show(Manager, tag);
		}
	}

	internal abstract class PickerDialog : DialogFragment
	{
		object token;
		protected readonly int Reference = -1;
		readonly Fragment targetFragment;
		readonly List<object> handlers = new List<object>();

		protected PickerDialog() { }

		protected PickerDialog(PickerBuilder builder)
		{
			Reference = builder.Reference;
			targetFragment = builder.TargetFragment;
			handlers.AddRange(builder.Handlers);
		}

		// "date", "time" or "number": the `pick` command this dialog takes.
		protected abstract string Kind { get; }

		protected abstract string Describe();

		// Takes the picked values and calls back; false when the dialog refuses them (it then stays open).
		protected abstract bool Pick(double[] values);

		[JavaMember("show", "(Landroid/support/v4/app/FragmentManager;Ljava/lang/String;)V")]
		public override void Show(FragmentManager manager, string tag)
		{
			base.Show(manager, tag);
			token = PickerHost.Open(Kind, Describe, values =>
			{
				if (!Pick(values))
					return false;
				PickerHost.Close(token);
				Dismiss();
				return true;
			});
		}

		// Dismissed otherwise (back), the dialog no longer takes a pick.
		public override void OnDismiss(IDialogInterface dialog) { PickerHost.Close(token); }

		// Each handler from the builder hears the value, then the target fragment if it is a handler too.
		protected void CallHandlers(string handlerClass, string name, string sig, params object[] args)
		{
			foreach (var handler in handlers)
				JavaVM.Call(handler, name, sig, args);
			if (targetFragment != null && JNIEnv.IsInstanceOf(JavaVM.Register(targetFragment), JNIEnv.FindClass(handlerClass)))
				JavaVM.Call(targetFragment, name, sig, args);
		}

		// Whether a value is a whole number in [min, max].
		protected static bool Whole(double value, int min, int max)
		{
			return value == Math.Floor(value) && value >= min && value <= max;
		}
	}
}
