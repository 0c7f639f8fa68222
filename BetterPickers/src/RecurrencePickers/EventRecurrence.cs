/*
 * Wraps the Java EventRecurrence class so managed code can create one and hand it a recurrence
 * string to parse. Class and method handles are looked up on first use and cached in static
 * fields, so later calls skip the lookup. The parameterless constructor creates the Java object,
 * and Parse then forwards to the Java parse method on that object.
 */
using System;
using Android.Runtime;

namespace BetterPickers.RecurrencePickers {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.zennovia.betterpickers.recurrencepicker']/class[@name='EventRecurrence']"
	[global::Android.Runtime.Register ("com/zennovia/betterpickers/recurrencepicker/EventRecurrence", DoNotGenerateAcw=true)]
	public class EventRecurrence : global::Java.Lang.Object {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/zennovia/betterpickers/recurrencepicker/EventRecurrence", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (EventRecurrence); }
		}

		protected EventRecurrence (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.zennovia.betterpickers.recurrencepicker']/class[@name='EventRecurrence']/constructor[@name='EventRecurrence' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public EventRecurrence () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means the Java object already exists, for example when the runtime
			// is wrapping an instance that Java built, so no second instance is created.
			if (Handle != IntPtr.Zero)
				return;

			// A managed subclass is created through its own Java type, so Java can reach its
			// overrides.
			if (GetType () != typeof (EventRecurrence)) {
				SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V"), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			// TransferLocalRef hands the new local reference to the wrapper, so it is not deleted
			// here.
			SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		static IntPtr id_parse_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.zennovia.betterpickers.recurrencepicker']/class[@name='EventRecurrence']/method[@name='parse' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("parse", "(Ljava/lang/String;)V", "")]
		public unsafe void Parse (string recur)
		{
			if (id_parse_Ljava_lang_String_ == IntPtr.Zero)
				id_parse_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "parse", "(Ljava/lang/String;)V");
			// The Java string is a local reference, and the finally block deletes it even when the
			// Java call throws.
			IntPtr native_recur = JNIEnv.NewString (recur);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_recur);
				JNIEnv.CallVoidMethod (Handle, id_parse_Ljava_lang_String_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_recur);
			}
		}
	}
}
