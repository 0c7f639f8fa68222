/*
 * Concrete wrapper for Java DayPickerView objects that have no managed subclass. RawAdapter reads
 * and writes the adapter by calling the Java getAdapter and setAdapter methods through JNI. Each
 * method ID is looked up against the base class_ref on first use and kept in a static field that
 * all instances share.
 */
using System;
using Android.Runtime;

namespace BetterPickers.CalendarDatePickers {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.zennovia.betterpickers.calendardatepicker']/class[@name='DayPickerView']"
	[global::Android.Runtime.Register ("com/zennovia/betterpickers/calendardatepicker/DayPickerView", DoNotGenerateAcw=true)]
	internal class DayPickerViewInvoker : global::BetterPickers.CalendarDatePickers.DayPickerView {
		static IntPtr id_getAdapter;
		static IntPtr id_setAdapter_Ljava_lang_Object_;

		public DayPickerViewInvoker (System.IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer) {}

		protected override System.Type ThresholdType {
			get { return typeof (DayPickerViewInvoker); }
		}

		protected override unsafe global::Java.Lang.Object RawAdapter {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.zennovia.betterpickers.calendardatepicker']/class[@name='DayPickerView']/method[@name='getAdapter' and count(parameter)=0]"
			[Register ("getAdapter", "()Landroid/widget/Adapter;", "GetGetRawAdapterHandler")]
			get {
				// Zero means the ID has not been resolved yet, so the lookup runs on the first
				// read and the cached ID is reused after that.
				if (id_getAdapter == IntPtr.Zero)
					id_getAdapter = JNIEnv.GetMethodID (class_ref, "getAdapter", "()Landroid/widget/Adapter;");
				// CallObjectMethod returns a local reference, and TransferLocalRef passes
				// ownership of it to the returned wrapper.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod  (Handle, id_getAdapter), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.zennovia.betterpickers.calendardatepicker']/class[@name='DayPickerView']/method[@name='setAdapter' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
			[Register ("setAdapter", "(Ljava/lang/Object;)V", "GetSetRawAdapter_Ljava_lang_Object_Handler")]
			set {
				if (id_setAdapter_Ljava_lang_Object_ == IntPtr.Zero)
					id_setAdapter_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "setAdapter", "(Ljava/lang/Object;)V");
				// A one-slot stack buffer carries the new adapter to setAdapter, matching its
				// single java.lang.Object parameter in the (Ljava/lang/Object;)V signature.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod  (Handle, id_setAdapter_Ljava_lang_Object_, __args);
			}
		}
	}
}
