/*
 * Exposes the Java expiration picker dialog fragment and its completion callback to managed code.
 * Java calls onDialogExpirationSet on a handler; when that handler is a managed object, the
 * registered delegate reaches n_OnDialogExpirationSet, which forwards to the managed method.
 * IExpirationPickerDialogHandlerInvoker works in the other direction and calls a Java handler from
 * managed code. ExpirationPickerDialogHandler adapts the callback to a plain delegate.
 */
using System;
using Android.Runtime;

namespace BetterPickers.ExpirationPickers
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.zennovia.betterpickers.expirationpicker']/class[@name='ExpirationPickerDialogFragment']"
	[global::Android.Runtime.Register ("com/zennovia/betterpickers/expirationpicker/ExpirationPickerDialogFragment", DoNotGenerateAcw=true)]
	public class ExpirationPickerDialogFragment : global::Android.Support.V4.App.DialogFragment {

		/// <summary>
		/// Only wraps Java fragments that already exist; this type exposes no members of its own.
		/// </summary>
		protected ExpirationPickerDialogFragment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.zennovia.betterpickers.expirationpicker']/interface[@name='ExpirationPickerDialogFragment.ExpirationPickerDialogHandler']"
		[Register ("com/zennovia/betterpickers/expirationpicker/ExpirationPickerDialogFragment$ExpirationPickerDialogHandler", "", "BetterPickers.ExpirationPickers.ExpirationPickerDialogFragment/IExpirationPickerDialogHandlerInvoker")]
		public interface IExpirationPickerDialogHandler : IJavaObject {

			[Register ("onDialogExpirationSet", "(III)V", "GetOnDialogExpirationSet_IIIHandler:BetterPickers.ExpirationPickers.ExpirationPickerDialogFragment/IExpirationPickerDialogHandlerInvoker, BetterPickers")]
			void OnDialogExpirationSet (int reference, int year, int monthOfYear);
		}

		[global::Android.Runtime.Register ("com/zennovia/betterpickers/expirationpicker/ExpirationPickerDialogFragment$ExpirationPickerDialogHandler", DoNotGenerateAcw=true)]
		internal class IExpirationPickerDialogHandlerInvoker : global::Java.Lang.Object, IExpirationPickerDialogHandler {

			/// <summary>
			/// Interface class used only by Validate, which throws InvalidCastException for handles
			/// that do not implement it.
			/// </summary>
			static IntPtr java_class_ref = JNIEnv.FindClass ("com/zennovia/betterpickers/expirationpicker/ExpirationPickerDialogFragment$ExpirationPickerDialogHandler");
			IntPtr class_ref;

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (IExpirationPickerDialogHandlerInvoker); }
			}

			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
								JNIEnv.GetClassNameFromInstance (handle), "com.zennovia.betterpickers.expirationpicker.ExpirationPickerDialogFragment.ExpirationPickerDialogHandler"));
				return handle;
			}

			public IExpirationPickerDialogHandlerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// Keeps a global reference to the concrete class so the lazily resolved
				// onDialogExpirationSet ID matches it; the temporary local reference is freed
				// right away.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			static Delegate cb_onDialogExpirationSet_III;
#pragma warning disable 0169
			static Delegate GetOnDialogExpirationSet_IIIHandler ()
			{
				if (cb_onDialogExpirationSet_III == null)
					cb_onDialogExpirationSet_III = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int, int>) n_OnDialogExpirationSet_III);
				return cb_onDialogExpirationSet_III;
			}

			/// <summary>
			/// Reached from Java when the handler is a managed object; the receiver is wrapped
			/// without taking its reference, and the three ints pass through unchanged.
			/// </summary>
			static void n_OnDialogExpirationSet_III (IntPtr jnienv, IntPtr native__this, int reference, int year, int monthOfYear)
			{
				IExpirationPickerDialogHandler __this = global::Java.Lang.Object.GetObject<IExpirationPickerDialogHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnDialogExpirationSet (reference, year, monthOfYear);
			}
#pragma warning restore 0169

			IntPtr id_onDialogExpirationSet_III;
			public unsafe void OnDialogExpirationSet (int reference, int year, int monthOfYear)
			{
				if (id_onDialogExpirationSet_III == IntPtr.Zero)
					id_onDialogExpirationSet_III = JNIEnv.GetMethodID (class_ref, "onDialogExpirationSet", "(III)V");
				// The (III) signature means three ints in this order: reference, year,
				// monthOfYear.
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (reference);
				__args [1] = new JValue (year);
				__args [2] = new JValue (monthOfYear);
				JNIEnv.CallVoidMethod (Handle, id_onDialogExpirationSet_III, __args);
			}
		}
	}

	/// <summary>
	/// Passes the picked expiration to a managed delegate, so callers need not implement the Java
	/// interface themselves.
	/// </summary>
	public class ExpirationPickerDialogHandler : Java.Lang.Object, ExpirationPickerDialogFragment.IExpirationPickerDialogHandler
	{
		/// <summary>
		/// Has the same parameters as OnDialogExpirationSet, so the callback is forwarded
		/// unchanged.
		/// </summary>
		public delegate void DialogCompleteDelegate (int reference, int year, int monthOfYear);

		/// <summary>
		/// Deriving from Java.Lang.Object gives each instance a Java peer, so it can be passed
		/// wherever the Java handler interface is expected.
		/// </summary>
		public ExpirationPickerDialogHandler (DialogCompleteDelegate dialogCompleteHandler)
		{
			this.DialogCompleteHandler = dialogCompleteHandler;
		}

		/// <summary>
		/// Can be replaced after construction; the delegate that runs is the one set when the
		/// callback arrives.
		/// </summary>
		public DialogCompleteDelegate DialogCompleteHandler { get; set; }

		public void OnDialogExpirationSet (int reference, int year, int monthOfYear)
		{
			// A null delegate turns the callback into a no-op instead of an error.
			if (this.DialogCompleteHandler != null)
				this.DialogCompleteHandler (reference, year, monthOfYear);
		}
	}
}
