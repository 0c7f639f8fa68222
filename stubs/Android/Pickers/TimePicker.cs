// Stand-in for the Java side of com.zennovia.betterpickers.timepicker: the builder and the keypad time dialog.
using Android.Runtime;
using Android.Support.V4.App;

namespace Com.Zennovia.Betterpickers.Timepicker
{
	[JavaClass("com/zennovia/betterpickers/timepicker/TimePickerBuilder")]
	internal sealed class TimePickerBuilder : PickerBuilder
	{
		const string Self = "Lcom/zennovia/betterpickers/timepicker/TimePickerBuilder;";
		const string Handler = "(Lcom/zennovia/betterpickers/timepicker/TimePickerDialogFragment$TimePickerDialogHandler;)" + Self;

		[JavaMember("<init>", "()V")]
		public TimePickerBuilder() { }

		[JavaMember("setFragmentManager", "(Landroid/support/v4/app/FragmentManager;)" + Self)]
		public TimePickerBuilder SetFragmentManager(FragmentManager manager) { Manager = manager; return this; }

		[JavaMember("setTargetFragment", "(Landroid/support/v4/app/Fragment;)" + Self)]
		public TimePickerBuilder SetTargetFragment(Fragment targetFragment) { TargetFragment = targetFragment; return this; }

		// The style only themes the drawn dialog; nothing is drawn.
		[JavaMember("setStyleResId", "(I)" + Self)]
		public TimePickerBuilder SetStyleResId(int styleResId) { return this; }

		[JavaMember("setReference", "(I)" + Self)]
		public TimePickerBuilder SetReference(int reference) { Reference = reference; return this; }

		[JavaMember("addTimePickerDialogHandler", Handler)]
		public TimePickerBuilder AddTimePickerDialogHandler(object handler) { Handlers.Add(handler); return this; }

		[JavaMember("removeTimePickerDialogHandler", Handler)]
		public TimePickerBuilder RemoveTimePickerDialogHandler(object handler) { Handlers.Remove(handler); return this; }

		/// <summary>
		/// Unlike the library's builder, show() does not require a style resource ID to have been
		/// set; only a missing FragmentManager stops the dialog from opening.
		/// </summary>
		[JavaMember("show", "()V")]
		public void Show() { Show(new TimePickerDialogFragment(this), "time_dialog"); }
	}

	[JavaClass("com/zennovia/betterpickers/timepicker/TimePickerDialogFragment")]
	internal sealed class TimePickerDialogFragment : PickerDialog
	{
		public TimePickerDialogFragment(TimePickerBuilder builder) : base(builder) { }

		protected override string Kind { get { return "time"; } }

		protected override string Describe() { return "time picker (pick time H M)"; }

		// The keypad gives an hour of the day and a minute.
		protected override bool Pick(double[] values)
		{
			if (values.Length < 2 || !Whole(values[0], 0, 23) || !Whole(values[1], 0, 59))
				return false;
			CallHandlers("com/zennovia/betterpickers/timepicker/TimePickerDialogFragment$TimePickerDialogHandler", "onDialogTimeSet", "(III)V", Reference, (int)values[0], (int)values[1]);
			return true;
		}
	}
}
