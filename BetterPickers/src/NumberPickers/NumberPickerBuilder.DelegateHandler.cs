/*
 * Adds a builder overload that takes a completion delegate, wraps it in a
 * NumberPickerDialogHandler, and registers it through AddNumberPickerDialogHandler.
 */
using Android.Runtime;
using Android.Support.V4.App;
using Java.Lang;

namespace BetterPickers.NumberPickers {
	public partial class NumberPickerBuilder {
		public NumberPickerBuilder AddNumberPickerDialogHandler (NumberPickerDialogHandler.DialogCompleteDelegate dialogCompleteHandler) => AddNumberPickerDialogHandler (new NumberPickerDialogHandler (dialogCompleteHandler));
	}
}
