/*
 * Binds the Java TimeZoneFilterTypeAdapter and its nested OnSetFilterListener interface, whose one
 * callback passes a filter type, a string and a time. A Java call reaches a managed listener
 * through the handler named in the interface's Register attribute, which builds a delegate around
 * n_OnSetFilter_ILjava_lang_String_I. A managed call goes through IOnSetFilterListenerInvoker,
 * which wraps a Java listener and forwards OnSetFilter. Strings cross the boundary as JNI
 * references and are converted on each side.
 */
using System;
using Android.Runtime;

namespace BetterPickers.TimeZonePickers
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.zennovia.betterpickers.timezonepicker']/class[@name='TimeZoneFilterTypeAdapter']"
	[global::Android.Runtime.Register ("com/zennovia/betterpickers/timezonepicker/TimeZoneFilterTypeAdapter", DoNotGenerateAcw=true)]
	public class TimeZoneFilterTypeAdapter : global::Java.Lang.Object {

		/// <summary>
		/// Only wraps an existing Java object; the class offers no way to create one from managed
		/// code.
		/// </summary>
		protected TimeZoneFilterTypeAdapter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.zennovia.betterpickers.timezonepicker']/interface[@name='TimeZoneFilterTypeAdapter.OnSetFilterListener']"
		[Register ("com/zennovia/betterpickers/timezonepicker/TimeZoneFilterTypeAdapter$OnSetFilterListener", "", "BetterPickers.TimeZonePickers.TimeZoneFilterTypeAdapter/IOnSetFilterListenerInvoker")]
		public interface IOnSetFilterListener : IJavaObject {

			[Register ("onSetFilter", "(ILjava/lang/String;I)V", "GetOnSetFilter_ILjava_lang_String_IHandler:BetterPickers.TimeZonePickers.TimeZoneFilterTypeAdapter/IOnSetFilterListenerInvoker, BetterPickers")]
			void OnSetFilter (int filterType, string str, int time);
		}

		[global::Android.Runtime.Register ("com/zennovia/betterpickers/timezonepicker/TimeZoneFilterTypeAdapter$OnSetFilterListener", DoNotGenerateAcw=true)]
		internal class IOnSetFilterListenerInvoker : global::Java.Lang.Object, IOnSetFilterListener {

			static IntPtr java_class_ref = JNIEnv.FindClass ("com/zennovia/betterpickers/timezonepicker/TimeZoneFilterTypeAdapter$OnSetFilterListener");
			IntPtr class_ref;

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (IOnSetFilterListenerInvoker); }
			}

			static IntPtr Validate (IntPtr handle)
			{
				// Checks the handle against the interface before the base constructor takes it. If
				// the object is not a listener, it throws InvalidCastException naming both types.
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
								JNIEnv.GetClassNameFromInstance (handle), "com.zennovia.betterpickers.timezonepicker.TimeZoneFilterTypeAdapter.OnSetFilterListener"));
				return handle;
			}

			public IOnSetFilterListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// The wrapped object's runtime class is held in class_ref as a global reference,
				// so the method lookup in OnSetFilter works for any class that implements the
				// listener.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			static Delegate cb_onSetFilter_ILjava_lang_String_I;
#pragma warning disable 0169
			static Delegate GetOnSetFilter_ILjava_lang_String_IHandler ()
			{
				// One delegate is built on the first request and shared after that.
				if (cb_onSetFilter_ILjava_lang_String_I == null)
					cb_onSetFilter_ILjava_lang_String_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr, int>) n_OnSetFilter_ILjava_lang_String_I);
				return cb_onSetFilter_ILjava_lang_String_I;
			}

			static void n_OnSetFilter_ILjava_lang_String_I (IntPtr jnienv, IntPtr native__this, int filterType, IntPtr native_str, int time)
			{
				IOnSetFilterListener __this = global::Java.Lang.Object.GetObject<IOnSetFilterListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Copies the Java string into a managed string; DoNotTransfer leaves the reference
				// owned by the Java caller.
				string str = JNIEnv.GetString (native_str, JniHandleOwnership.DoNotTransfer);
				__this.OnSetFilter (filterType, str, time);
			}
#pragma warning restore 0169

			IntPtr id_onSetFilter_ILjava_lang_String_I;
			public unsafe void OnSetFilter (int filterType, string str, int time)
			{
				if (id_onSetFilter_ILjava_lang_String_I == IntPtr.Zero)
					id_onSetFilter_ILjava_lang_String_I = JNIEnv.GetMethodID (class_ref, "onSetFilter", "(ILjava/lang/String;I)V");
				// Creates a new local reference for the string, which is deleted after the call
				// returns.
				IntPtr native_str = JNIEnv.NewString (str);
				// The argument order matches the (ILjava/lang/String;I) signature: filter type,
				// string, time.
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (filterType);
				__args [1] = new JValue (native_str);
				__args [2] = new JValue (time);
				JNIEnv.CallVoidMethod (Handle, id_onSetFilter_ILjava_lang_String_I, __args);
				JNIEnv.DeleteLocalRef (native_str);
			}
		}
	}
}
