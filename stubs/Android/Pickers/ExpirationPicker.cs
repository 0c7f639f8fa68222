// Stand-in for the Java side of com.zennovia.betterpickers.expirationpicker: the builder and the month/year expiration dialog.
using System;
using Android.Runtime;
using Android.Support.V4.App;

namespace Com.Zennovia.Betterpickers.Expirationpicker
{
	[JavaClass("com/zennovia/betterpickers/expirationpicker/ExpirationPickerBuilder")]
	internal sealed class ExpirationPickerBuilder : PickerBuilder
	{
		const string Self = "Lcom/zennovia/betterpickers/expirationpicker/ExpirationPickerBuilder;";
		const string Handler = "(Lcom/zennovia/betterpickers/expirationpicker/ExpirationPickerDialogFragment$ExpirationPickerDialogHandler;)" + Self;

		internal int MinYear = DateTime.Now.Year;
		internal int? Month;
		internal int? Year;

		[JavaMember("<init>", "()V")]
		public ExpirationPickerBuilder() { }

		[JavaMember("setFragmentManager", "(Landroid/support/v4/app/FragmentManager;)" + Self)]
		public ExpirationPickerBuilder SetFragmentManager(FragmentManager manager) { Manager = manager; return this; }

		[JavaMember("setTargetFragment", "(Landroid/support/v4/app/Fragment;)" + Self)]
		public ExpirationPickerBuilder SetTargetFragment(Fragment targetFragment) { TargetFragment = targetFragment; return this; }

		// The style only themes the drawn dialog; nothing is drawn.
		[JavaMember("setStyleResId", "(I)" + Self)]
		public ExpirationPickerBuilder SetStyleResId(int styleResId) { return this; }

		[JavaMember("setReference", "(I)" + Self)]
		public ExpirationPickerBuilder SetReference(int reference) { Reference = reference; return this; }

		[JavaMember("setMinYear", "(I)" + Self)]
		public ExpirationPickerBuilder SetMinYear(int year) { MinYear = year; return this; }

		[JavaMember("setMonthOfYear", "(I)" + Self)]
		public ExpirationPickerBuilder SetMonthOfYear(int month) { Month = month; return this; }

		[JavaMember("setYear", "(I)" + Self)]
		public ExpirationPickerBuilder SetYear(int year) { Year = year; return this; }

		[JavaMember("addExpirationPickerDialogHandler", Handler)]
		public ExpirationPickerBuilder AddExpirationPickerDialogHandler(object handler) { Handlers.Add(handler); return this; }

		[JavaMember("removeExpirationPickerDialogHandler", Handler)]
		public ExpirationPickerBuilder RemoveExpirationPickerDialogHandler(object handler) { Handlers.Remove(handler); return this; }

		[JavaMember("show", "()V")]
		public void Show() { Show(new ExpirationPickerDialogFragment(this), "expiration_dialog"); }
	}

	[JavaClass("com/zennovia/betterpickers/expirationpicker/ExpirationPickerDialogFragment")]
	internal sealed class ExpirationPickerDialogFragment : PickerDialog
	{
		readonly ExpirationPickerBuilder settings;

		public ExpirationPickerDialogFragment(ExpirationPickerBuilder builder) : base(builder) { settings = builder; }

		protected override string Kind { get { return "date"; } }

		protected override string Describe()
		{
			return "expiration picker" + (settings.Year == null ? "" : string.Format(" {0:D2}/{1}", settings.Month, settings.Year)) + " (pick date Y M D, day unused)";
		}

		// A month (1-12) of a year from the minimum year on; the day is not asked.
		protected override bool Pick(double[] values)
		{
			if (values.Length < 2 || !Whole(values[0], settings.MinYear, 9999) || !Whole(values[1], 1, 12))
				return false;
			CallHandlers("com/zennovia/betterpickers/expirationpicker/ExpirationPickerDialogFragment$ExpirationPickerDialogHandler", "onDialogExpirationSet", "(III)V", Reference, (int)values[0], (int)values[1]);
			return true;
		}
	}
}
