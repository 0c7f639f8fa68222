/*
 * Wraps an existing Java HapticFeedbackController object for managed code and binds no methods of
 * its own. The Java class handle is found on first use of class_ref and cached in
 * java_class_handle. ThresholdClass and ThresholdType report this exact class to the runtime.
 */
using System;
using Android.Runtime;

namespace BetterPickers.RadialTimePickers {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.zennovia.betterpickers']/class[@name='HapticFeedbackController']"
	[global::Android.Runtime.Register ("com/zennovia/betterpickers/HapticFeedbackController", DoNotGenerateAcw=true)]
	public class HapticFeedbackController : global::Java.Lang.Object {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/zennovia/betterpickers/HapticFeedbackController", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (HapticFeedbackController); }
		}

		protected HapticFeedbackController (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
