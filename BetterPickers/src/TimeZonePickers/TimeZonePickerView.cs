/*
 * Binds the Java TimeZonePickerView, a LinearLayout, and its nested OnTimeZoneSetListener
 * interface, whose callback passes the chosen TimeZoneInfo. That TimeZoneInfo is the binding type
 * in this namespace, not System.TimeZoneInfo. A Java call to onTimeZoneSet on a managed listener
 * arrives through the delegate from the handler named in the Register attribute, and both Java
 * objects are wrapped before it is forwarded. A managed call on a Java listener goes through
 * IOnTimeZoneSetListenerInvoker, which looks up the method on the listener's own class and calls
 * it over JNI.
 */
using System;
using Android.Runtime;

namespace BetterPickers.TimeZonePickers
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.zennovia.betterpickers.timezonepicker']/class[@name='TimeZonePickerView']"
	[global::Android.Runtime.Register ("com/zennovia/betterpickers/timezonepicker/TimeZonePickerView", DoNotGenerateAcw=true)]
	public class TimeZonePickerView : global::Android.Widget.LinearLayout {

		/// <summary>
		/// Wraps an existing Java view; no managed constructor creates one.
		/// </summary>
		protected TimeZonePickerView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.zennovia.betterpickers.timezonepicker']/interface[@name='TimeZonePickerView.OnTimeZoneSetListener']"
		[Register ("com/zennovia/betterpickers/timezonepicker/TimeZonePickerView$OnTimeZoneSetListener", "", "BetterPickers.TimeZonePickers.TimeZonePickerView/IOnTimeZoneSetListenerInvoker")]
		public interface IOnTimeZoneSetListener : IJavaObject {

			[Register ("onTimeZoneSet", "(Lcom/zennovia/betterpickers/timezonepicker/TimeZoneInfo;)V", "GetOnTimeZoneSet_Lcom_zennovia_betterpickers_timezonepicker_TimeZoneInfo_Handler:BetterPickers.TimeZonePickers.TimeZonePickerView/IOnTimeZoneSetListenerInvoker, BetterPickers")]
			void OnTimeZoneSet (global::BetterPickers.TimeZonePickers.TimeZoneInfo tzi);
		}

		[global::Android.Runtime.Register ("com/zennovia/betterpickers/timezonepicker/TimeZonePickerView$OnTimeZoneSetListener", DoNotGenerateAcw=true)]
		internal class IOnTimeZoneSetListenerInvoker : global::Java.Lang.Object, IOnTimeZoneSetListener {

			/// <summary>
			/// Looked up once for the type; Validate uses it to test incoming handles.
			/// </summary>
			static IntPtr java_class_ref = JNIEnv.FindClass ("com/zennovia/betterpickers/timezonepicker/TimeZonePickerView$OnTimeZoneSetListener");
			IntPtr class_ref;

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (IOnTimeZoneSetListenerInvoker); }
			}

			static IntPtr Validate (IntPtr handle)
			{
				// Runs inside the base constructor call, so a wrong handle fails with
				// InvalidCastException before the wrapper is initialised.
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
								JNIEnv.GetClassNameFromInstance (handle), "com.zennovia.betterpickers.timezonepicker.TimeZonePickerView.OnTimeZoneSetListener"));
				return handle;
			}

			public IOnTimeZoneSetListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// class_ref must be a global reference because later calls read it; the local
				// reference from GetObjectClass is deleted right away.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			static Delegate cb_onTimeZoneSet_Lcom_zennovia_betterpickers_timezonepicker_TimeZoneInfo_;
#pragma warning disable 0169
			static Delegate GetOnTimeZoneSet_Lcom_zennovia_betterpickers_timezonepicker_TimeZoneInfo_Handler ()
			{
				// Built lazily on the first request and reused afterwards.
				if (cb_onTimeZoneSet_Lcom_zennovia_betterpickers_timezonepicker_TimeZoneInfo_ == null)
					cb_onTimeZoneSet_Lcom_zennovia_betterpickers_timezonepicker_TimeZoneInfo_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnTimeZoneSet_Lcom_zennovia_betterpickers_timezonepicker_TimeZoneInfo_);
				return cb_onTimeZoneSet_Lcom_zennovia_betterpickers_timezonepicker_TimeZoneInfo_;
			}

			static void n_OnTimeZoneSet_Lcom_zennovia_betterpickers_timezonepicker_TimeZoneInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_tzi)
			{
				IOnTimeZoneSetListener __this = global::Java.Lang.Object.GetObject<IOnTimeZoneSetListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Wraps the Java TimeZoneInfo argument; DoNotTransfer leaves its reference with
				// the Java caller.
				global::BetterPickers.TimeZonePickers.TimeZoneInfo tzi = global::Java.Lang.Object.GetObject<global::BetterPickers.TimeZonePickers.TimeZoneInfo> (native_tzi, JniHandleOwnership.DoNotTransfer);
				__this.OnTimeZoneSet (tzi);
			}
#pragma warning restore 0169

			/// <summary>
			/// Kept per instance because it is resolved from this object's class_ref.
			/// </summary>
			IntPtr id_onTimeZoneSet_Lcom_zennovia_betterpickers_timezonepicker_TimeZoneInfo_;
			public unsafe void OnTimeZoneSet (global::BetterPickers.TimeZonePickers.TimeZoneInfo tzi)
			{
				if (id_onTimeZoneSet_Lcom_zennovia_betterpickers_timezonepicker_TimeZoneInfo_ == IntPtr.Zero)
					id_onTimeZoneSet_Lcom_zennovia_betterpickers_timezonepicker_TimeZoneInfo_ = JNIEnv.GetMethodID (class_ref, "onTimeZoneSet", "(Lcom/zennovia/betterpickers/timezonepicker/TimeZoneInfo;)V");
				JValue* __args = stackalloc JValue [1];
				// The JValue carries the Java object behind tzi to the listener.
				__args [0] = new JValue (tzi);
				JNIEnv.CallVoidMethod (Handle, id_onTimeZoneSet_Lcom_zennovia_betterpickers_timezonepicker_TimeZoneInfo_, __args);
			}
		}
	}
}
