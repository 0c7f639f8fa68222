/*
 * Abstract managed peer for a Java ListView subclass. It finds the Java class once through
 * class_ref and leaves the RawAdapter accessors for a concrete wrapper to implement over JNI.
 */
using System;
using Android.Runtime;

namespace BetterPickers.CalendarDatePickers {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.zennovia.betterpickers.calendardatepicker']/class[@name='DayPickerView']"
	[global::Android.Runtime.Register ("com/zennovia/betterpickers/calendardatepicker/DayPickerView", DoNotGenerateAcw=true)]
	public abstract class DayPickerView : global::Android.Widget.ListView {
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				// FindClass writes the looked-up class into java_class_handle through the ref
				// parameter. Later reads of class_ref then reuse that cached handle.
				return JNIEnv.FindClass ("com/zennovia/betterpickers/calendardatepicker/DayPickerView", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (DayPickerView); }
		}

		/// <summary>
		/// Wraps an existing Java object handle, and transfer tells the base how to treat ownership
		/// of that handle.
		/// </summary>
		protected DayPickerView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		protected abstract global::Java.Lang.Object RawAdapter {
			get;
			set;
		}
	}
}
