// Stand-in for the Java side of com.zennovia.betterpickers.numberpicker: the builder and the number keypad dialog.
using System;
using System.Globalization;
using Android.Runtime;
using Android.Support.V4.App;

namespace Com.Zennovia.Betterpickers.Numberpicker
{
	[JavaClass("com/zennovia/betterpickers/numberpicker/NumberPickerBuilder")]
	internal sealed class NumberPickerBuilder : PickerBuilder
	{
		const string Self = "Lcom/zennovia/betterpickers/numberpicker/NumberPickerBuilder;";
		const string Handler = "(Lcom/zennovia/betterpickers/numberpicker/NumberPickerDialogFragment$NumberPickerDialogHandler;)" + Self;
		// View.VISIBLE
		internal const int Visible = 0;

		internal double? Current;
		internal int DecimalVisibility = Visible;
		internal int PlusMinusVisibility = Visible;
		internal int? Min;
		internal int? Max;
		internal string Label;

		[JavaMember("<init>", "()V")]
		public NumberPickerBuilder() { }

		[JavaMember("setFragmentManager", "(Landroid/support/v4/app/FragmentManager;)" + Self)]
		public NumberPickerBuilder SetFragmentManager(FragmentManager manager) { Manager = manager; return this; }

		[JavaMember("setTargetFragment", "(Landroid/support/v4/app/Fragment;)" + Self)]
		public NumberPickerBuilder SetTargetFragment(Fragment targetFragment) { TargetFragment = targetFragment; return this; }

		// The style only themes the drawn dialog; nothing is drawn.
		[JavaMember("setStyleResId", "(I)" + Self)]
		public NumberPickerBuilder SetStyleResId(int styleResId) { return this; }

		[JavaMember("setReference", "(I)" + Self)]
		public NumberPickerBuilder SetReference(int reference) { Reference = reference; return this; }

		[JavaMember("setCurrentNumber", "(Ljava/lang/Integer;)" + Self)]
		public NumberPickerBuilder SetCurrentNumber(Java.Lang.Integer number) { Current = number?.IntValue(); return this; }

		[JavaMember("setCurrentNumber", "(Ljava/lang/Double;)" + Self)]
		public NumberPickerBuilder SetCurrentNumber(Java.Lang.Double number) { Current = number?.DoubleValue(); return this; }

		[JavaMember("setDecimalVisibility", "(I)" + Self)]
		public NumberPickerBuilder SetDecimalVisibility(int visibility) { DecimalVisibility = visibility; return this; }

		[JavaMember("setPlusMinusVisibility", "(I)" + Self)]
		public NumberPickerBuilder SetPlusMinusVisibility(int visibility) { PlusMinusVisibility = visibility; return this; }

		[JavaMember("setMinNumber", "(I)" + Self)]
		public NumberPickerBuilder SetMinNumber(int min) { Min = min; return this; }

		[JavaMember("setMaxNumber", "(I)" + Self)]
		public NumberPickerBuilder SetMaxNumber(int max) { Max = max; return this; }

		[JavaMember("setLabelText", "(Ljava/lang/String;)" + Self)]
		public NumberPickerBuilder SetLabelText(string text) { Label = text; return this; }

		[JavaMember("addNumberPickerDialogHandler", Handler)]
		public NumberPickerBuilder AddNumberPickerDialogHandler(object handler) { Handlers.Add(handler); return this; }

		[JavaMember("removeNumberPickerDialogHandler", Handler)]
		public NumberPickerBuilder RemoveNumberPickerDialogHandler(object handler) { Handlers.Remove(handler); return this; }

		[JavaMember("show", "()V")]
		public void Show() { Show(new NumberPickerDialogFragment(this), "number_dialog"); }
	}

	[JavaClass("com/zennovia/betterpickers/numberpicker/NumberPickerDialogFragment")]
	internal sealed class NumberPickerDialogFragment : PickerDialog
	{
		readonly NumberPickerBuilder settings;

		public NumberPickerDialogFragment(NumberPickerBuilder builder) : base(builder) { settings = builder; }

		protected override string Kind { get { return "number"; } }

		protected override string Describe()
		{
			return "number picker" + (settings.Label == null ? "" : " " + settings.Label)
				+ (settings.Current == null ? "" : " " + settings.Current.Value.ToString(CultureInfo.InvariantCulture)) + " (pick number N)";
		}

		// The keypad has no point or sign key when those are hidden, and the dialog keeps the number in [min, max].
		protected override bool Pick(double[] values)
		{
			if (values.Length < 1)
				return false;
			var number = values[0];
			if (settings.DecimalVisibility != NumberPickerBuilder.Visible && number != Math.Floor(number)
				|| settings.PlusMinusVisibility != NumberPickerBuilder.Visible && number < 0
				|| number < settings.Min || number > settings.Max)
				return false;
			var whole = Math.Truncate(number);
			CallHandlers("com/zennovia/betterpickers/numberpicker/NumberPickerDialogFragment$NumberPickerDialogHandler", "onDialogNumberSet", "(IIDZD)V",
				Reference, (int)whole, Math.Abs(number - whole), number < 0, number);
			return true;
		}
	}
}
