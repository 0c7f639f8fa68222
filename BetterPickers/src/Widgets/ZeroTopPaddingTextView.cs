/*
 * Binds the Java ZeroTopPaddingTextView, a TextView, and hides the inherited Text property with
 * one that passes plain strings to Java's getText and setText and back. Both method IDs are looked
 * up against this class on first use and cached in static fields.
 */
using System;
using Android.Runtime;

namespace BetterPickers.Widgets {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.zennovia.betterpickers.widget']/class[@name='ZeroTopPaddingTextView']"
	[global::Android.Runtime.Register ("com/zennovia/betterpickers/widget/ZeroTopPaddingTextView", DoNotGenerateAcw=true)]
	public class ZeroTopPaddingTextView : global::Android.Widget.TextView {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/zennovia/betterpickers/widget/ZeroTopPaddingTextView", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ZeroTopPaddingTextView); }
		}

		protected ZeroTopPaddingTextView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_getText;
		static IntPtr id_setText_Ljava_lang_CharSequence_;
		/// <summary>
		/// The text the Java view shows (TextView.getText/setText).
		/// </summary>
		public new unsafe string Text {
			// Metadata.xml XPath method reference: path="/api/package[@name='android.widget']/class[@name='TextView']/method[@name='getText' and count(parameter)=0]"
			[Register ("getText", "()Ljava/lang/CharSequence;", "")]
			get {
				if (id_getText == IntPtr.Zero)
					id_getText = JNIEnv.GetMethodID (class_ref, "getText", "()Ljava/lang/CharSequence;");
				// getText returns a CharSequence. GetString turns it into a managed string and,
				// through TransferLocalRef, releases the returned local reference.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getText), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='android.widget']/class[@name='TextView']/method[@name='setText' and count(parameter)=1 and parameter[1][@type='java.lang.CharSequence']]"
			[Register ("setText", "(Ljava/lang/CharSequence;)V", "")]
			set {
				if (id_setText_Ljava_lang_CharSequence_ == IntPtr.Zero)
					id_setText_Ljava_lang_CharSequence_ = JNIEnv.GetMethodID (class_ref, "setText", "(Ljava/lang/CharSequence;)V");
				// The value becomes a Java string local reference, which the finally block deletes
				// even if setText throws.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					// setText is called virtually on the Java object, so a Java override of
					// setText runs.
					JNIEnv.CallVoidMethod (Handle, id_setText_Ljava_lang_CharSequence_, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
	}
}
