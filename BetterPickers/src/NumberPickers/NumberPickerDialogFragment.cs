/*
 * Exposes the Java number picker dialog fragment and its completion callback to managed code. Java
 * invokes onDialogNumberSet on a handler object. A managed handler is reached through the
 * registered delegate and n_OnDialogNumberSet, while INumberPickerDialogHandlerInvoker calls a
 * Java handler from managed code. NumberPickerDialogHandler adapts the callback to a plain
 * delegate.
 */
using System;
using Android.Runtime;

namespace BetterPickers.NumberPickers
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.zennovia.betterpickers.numberpicker']/class[@name='NumberPickerDialogFragment']"
	[global::Android.Runtime.Register ("com/zennovia/betterpickers/numberpicker/NumberPickerDialogFragment", DoNotGenerateAcw=true)]
	public class NumberPickerDialogFragment : global::Android.Support.V4.App.DialogFragment {

		/// <summary>
		/// Only wraps Java fragments that already exist; this type exposes no members of its own.
		/// </summary>
		protected NumberPickerDialogFragment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.zennovia.betterpickers.numberpicker']/interface[@name='NumberPickerDialogFragment.NumberPickerDialogHandler']"
		[Register ("com/zennovia/betterpickers/numberpicker/NumberPickerDialogFragment$NumberPickerDialogHandler", "", "BetterPickers.NumberPickers.NumberPickerDialogFragment/INumberPickerDialogHandlerInvoker")]
		public interface INumberPickerDialogHandler : IJavaObject {

			/// <summary>
			/// The JNI signature (IIDZD) maps in order to int, int, double, boolean, double,
			/// matching the five parameters.
			/// </summary>
			[Register ("onDialogNumberSet", "(IIDZD)V", "GetOnDialogNumberSet_IIDZDHandler:BetterPickers.NumberPickers.NumberPickerDialogFragment/INumberPickerDialogHandlerInvoker, BetterPickers")]
			void OnDialogNumberSet (int reference, int number, double @decimal, bool isNegative, double fullNumber);
		}

		[global::Android.Runtime.Register ("com/zennovia/betterpickers/numberpicker/NumberPickerDialogFragment$NumberPickerDialogHandler", DoNotGenerateAcw=true)]
		internal class INumberPickerDialogHandlerInvoker : global::Java.Lang.Object, INumberPickerDialogHandler {

			/// <summary>
			/// Interface class used only by Validate, which throws InvalidCastException for handles
			/// that do not implement it.
			/// </summary>
			static IntPtr java_class_ref = JNIEnv.FindClass ("com/zennovia/betterpickers/numberpicker/NumberPickerDialogFragment$NumberPickerDialogHandler");
			IntPtr class_ref;

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (INumberPickerDialogHandlerInvoker); }
			}

			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
								JNIEnv.GetClassNameFromInstance (handle), "com.zennovia.betterpickers.numberpicker.NumberPickerDialogFragment.NumberPickerDialogHandler"));
				return handle;
			}

			public INumberPickerDialogHandlerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// Keeps a global reference to the concrete class so the lazily resolved
				// onDialogNumberSet ID matches it; the temporary local reference is freed right
				// away.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			static Delegate cb_onDialogNumberSet_IIDZD;
#pragma warning disable 0169
			static Delegate GetOnDialogNumberSet_IIDZDHandler ()
			{
				if (cb_onDialogNumberSet_IIDZD == null)
					cb_onDialogNumberSet_IIDZD = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int, double, bool, double>) n_OnDialogNumberSet_IIDZD);
				return cb_onDialogNumberSet_IIDZD;
			}

			/// <summary>
			/// Reached from Java when the handler is a managed object; the receiver is wrapped
			/// without taking its reference, and all five values pass through unchanged.
			/// </summary>
			static void n_OnDialogNumberSet_IIDZD (IntPtr jnienv, IntPtr native__this, int reference, int number, double @decimal, bool isNegative, double fullNumber)
			{
				INumberPickerDialogHandler __this = global::Java.Lang.Object.GetObject<INumberPickerDialogHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnDialogNumberSet (reference, number, @decimal, isNegative, fullNumber);
			}
#pragma warning restore 0169

			IntPtr id_onDialogNumberSet_IIDZD;
			public unsafe void OnDialogNumberSet (int reference, int number, double @decimal, bool isNegative, double fullNumber)
			{
				if (id_onDialogNumberSet_IIDZD == IntPtr.Zero)
					id_onDialogNumberSet_IIDZD = JNIEnv.GetMethodID (class_ref, "onDialogNumberSet", "(IIDZD)V");
				// Five slots in signature order; isNegative travels as a separate boolean, so
				// number, @decimal and fullNumber reach Java exactly as given.
				JValue* __args = stackalloc JValue [5];
				__args [0] = new JValue (reference);
				__args [1] = new JValue (number);
				__args [2] = new JValue (@decimal);
				__args [3] = new JValue (isNegative);
				__args [4] = new JValue (fullNumber);
				JNIEnv.CallVoidMethod (Handle, id_onDialogNumberSet_IIDZD, __args);
			}
		}
	}

	/// <summary>
	/// Passes the picked number to a managed delegate, so callers need not implement the Java
	/// interface themselves.
	/// </summary>
	public class NumberPickerDialogHandler : Java.Lang.Object, NumberPickerDialogFragment.INumberPickerDialogHandler
	{
		/// <summary>
		/// Has the same parameters as OnDialogNumberSet, so the callback is forwarded unchanged.
		/// </summary>
		public delegate void DialogCompleteDelegate (int reference, int number, double @decimal, bool isNegative, double fullNumber);

		/// <summary>
		/// Deriving from Java.Lang.Object gives each instance a Java peer, so it can be passed
		/// wherever the Java handler interface is expected.
		/// </summary>
		public NumberPickerDialogHandler (DialogCompleteDelegate dialogCompleteHandler)
		{
			this.DialogCompleteHandler = dialogCompleteHandler;
		}

		/// <summary>
		/// Can be replaced after construction; the delegate that runs is the one set when the
		/// callback arrives.
		/// </summary>
		public DialogCompleteDelegate DialogCompleteHandler { get; set; }

		public void OnDialogNumberSet (int reference, int number, double @decimal, bool isNegative, double fullNumber)
		{
			// A null delegate turns the callback into a no-op instead of an error.
			if (this.DialogCompleteHandler != null)
				this.DialogCompleteHandler (reference, number, @decimal, isNegative, fullNumber);
		}
	}
}
