/*
 * Binds the Java MonthView, an Android View subclass, to managed code; it only resolves and caches
 * the Java class for threshold checks and wraps existing Java instances through its protected
 * handle constructor.
 */
using System;
using Android.Runtime;

namespace BetterPickers.CalendarDatePickers {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.zennovia.betterpickers.calendardatepicker']/class[@name='MonthView']"
	[global::Android.Runtime.Register ("com/zennovia/betterpickers/calendardatepicker/MonthView", DoNotGenerateAcw=true)]
	public class MonthView : global::Android.Views.View {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/zennovia/betterpickers/calendardatepicker/MonthView", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (MonthView); }
		}

		protected MonthView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
