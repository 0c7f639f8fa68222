/*
 * Wraps a Java helper class that builds GMT-offset display text for time zones. Instance calls go
 * through JNI with cached method IDs and the same virtual or non-virtual split as other wrappers.
 * GetGmtDisplayName turns the CharSequence result into a string. DstSymbol and AppendGmtOffset
 * call Java static methods directly. Java can call back into an overridden
 * GetGmtDisplayNameFormatted through its registered native handler.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace BetterPickers.TimeZonePickers
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.zennovia.betterpickers.timezonepicker']/class[@name='TimeZonePickerUtils']"
	[global::Android.Runtime.Register ("com/zennovia/betterpickers/timezonepicker/TimeZonePickerUtils", DoNotGenerateAcw=true)]
	public class TimeZonePickerUtils : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.zennovia.betterpickers.timezonepicker']/class[@name='TimeZonePickerUtils']/field[@name='DST_SYMBOL_COLOR']"
		[Register ("DST_SYMBOL_COLOR")]
		public const int DstSymbolColor = -4210753;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.zennovia.betterpickers.timezonepicker']/class[@name='TimeZonePickerUtils']/field[@name='GMT_TEXT_COLOR']"
		[Register ("GMT_TEXT_COLOR")]
		public const int GmtTextColor = -7829368;
		/// <summary>
		/// FindClass fills this cache through the ref argument, so the class lookup behind
		/// class_ref happens once.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/zennovia/betterpickers/timezonepicker/TimeZonePickerUtils", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (TimeZonePickerUtils); }
		}

		static IntPtr id_getGmtDisplayName_Landroid_content_Context_Ljava_lang_String_JZ;
		[Register ("getGmtDisplayName", "(Landroid/content/Context;Ljava/lang/String;JZ)Ljava/lang/CharSequence;", "GetGetGmtDisplayName_Landroid_content_Context_Ljava_lang_String_JZHandler")]
		public virtual unsafe global::Java.Lang.ICharSequence GetGmtDisplayNameFormatted (global::Android.Content.Context context, string id, long millis, bool grayGmt)
		{
			// The method ID is resolved once and shared by all instances of this exact type.
			if (id_getGmtDisplayName_Landroid_content_Context_Ljava_lang_String_JZ == IntPtr.Zero)
				id_getGmtDisplayName_Landroid_content_Context_Ljava_lang_String_JZ = JNIEnv.GetMethodID (class_ref, "getGmtDisplayName", "(Landroid/content/Context;Ljava/lang/String;JZ)Ljava/lang/CharSequence;");
			// The C# string is copied into a new Java string local reference. The finally block
			// frees that reference on both the return path and the exception path.
			IntPtr native_id = JNIEnv.NewString (id);
			try {
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (context);
				__args [1] = new JValue (native_id);
				__args [2] = new JValue (millis);
				__args [3] = new JValue (grayGmt);
				global::Java.Lang.ICharSequence __ret;
				// TransferLocalRef hands the returned local reference to the wrapper object. A
				// managed subclass calls the Java base method non-virtually, looking up its ID
				// each time.
				if (GetType () == ThresholdType)
					__ret = GetObject<global::Java.Lang.ICharSequence> (JNIEnv.CallObjectMethod  (Handle, id_getGmtDisplayName_Landroid_content_Context_Ljava_lang_String_JZ, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = GetObject<global::Java.Lang.ICharSequence> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getGmtDisplayName", "(Landroid/content/Context;Ljava/lang/String;JZ)Ljava/lang/CharSequence;"), __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_id);
			}
		}

		static Delegate cb_getGmtDisplayName_Landroid_content_Context_Ljava_lang_String_JZ;
#pragma warning disable 0169
		/// <summary>
		/// Returns the cached delegate that serves as the native body of getGmtDisplayName when a
		/// managed subclass overrides it.
		/// </summary>
		static Delegate GetGetGmtDisplayName_Landroid_content_Context_Ljava_lang_String_JZHandler ()
		{
			if (cb_getGmtDisplayName_Landroid_content_Context_Ljava_lang_String_JZ == null)
				cb_getGmtDisplayName_Landroid_content_Context_Ljava_lang_String_JZ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, long, bool, IntPtr>) n_GetGmtDisplayName_Landroid_content_Context_Ljava_lang_String_JZ);
			return cb_getGmtDisplayName_Landroid_content_Context_Ljava_lang_String_JZ;
		}

		/// <summary>
		/// Java-side entry: the arguments are converted without taking ownership, the virtual
		/// managed method runs, and its result goes back to Java as a new local JNI handle.
		/// </summary>
		static IntPtr n_GetGmtDisplayName_Landroid_content_Context_Ljava_lang_String_JZ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_id, long millis, bool grayGmt)
		{
			global::BetterPickers.TimeZonePickers.TimeZonePickerUtils __this = global::Java.Lang.Object.GetObject<global::BetterPickers.TimeZonePickers.TimeZonePickerUtils> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			string id = JNIEnv.GetString (native_id, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.CharSequence.ToLocalJniHandle (__this.GetGmtDisplayNameFormatted (context, id, millis, grayGmt));
		}
#pragma warning restore 0169

		/// <summary>
		/// Convenience form that converts the CharSequence to a string. A null result stays null
		/// instead of throwing.
		/// </summary>
		public string GetGmtDisplayName (global::Android.Content.Context context, string id, long millis, bool grayGmt)
		{
			global::Java.Lang.ICharSequence __result = GetGmtDisplayNameFormatted (context, id, millis, grayGmt);
			return __result != null ? __result.ToString () : null;
		}

		/// <summary>
		/// Used when the runtime wraps an existing Java instance instead of creating one.
		/// </summary>
		protected TimeZonePickerUtils (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_Landroid_content_Context_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.zennovia.betterpickers.timezonepicker']/class[@name='TimeZonePickerUtils']/constructor[@name='TimeZonePickerUtils' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public TimeZonePickerUtils (global::Android.Content.Context context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skip creation when a handle already exists, for example when Java created this
			// object.
			if (Handle != IntPtr.Zero)
				return;

			// One JValue holding the context serves both creation paths below.
			var __ca = new JValue (context);
			// A managed subclass is created from its own Java type, so its overrides are reachable
			// from Java.
			if (GetType () != typeof (TimeZonePickerUtils)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;)V", __ca),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;)V", __ca);
				return;
			}

			if (id_ctor_Landroid_content_Context_ == IntPtr.Zero)
				id_ctor_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;)V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_, __ca),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_, __ca);
		}

		static IntPtr id_getDstSymbol;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.zennovia.betterpickers.timezonepicker']/class[@name='TimeZonePickerUtils']/method[@name='getDstSymbol' and count(parameter)=0]"
		public static char DstSymbol {
			[Register ("getDstSymbol", "()C", "GetGetDstSymbolHandler")]
			get {
				if (id_getDstSymbol == IntPtr.Zero)
					id_getDstSymbol = JNIEnv.GetStaticMethodID (class_ref, "getDstSymbol", "()C");
				// Static Java methods cannot be overridden, so no ThresholdType check is needed.
				// The ID is cached once and the call always targets class_ref.
				return JNIEnv.CallStaticCharMethod (class_ref, id_getDstSymbol);
			}
		}

		static IntPtr id_appendGmtOffset_Ljava_lang_StringBuilder_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.zennovia.betterpickers.timezonepicker']/class[@name='TimeZonePickerUtils']/method[@name='appendGmtOffset' and count(parameter)=2 and parameter[1][@type='java.lang.StringBuilder'] and parameter[2][@type='int']]"
		[Register ("appendGmtOffset", "(Ljava/lang/StringBuilder;I)V", "")]
		public static unsafe void AppendGmtOffset (global::Java.Lang.StringBuilder sb, int gmtOffset)
		{
			if (id_appendGmtOffset_Ljava_lang_StringBuilder_I == IntPtr.Zero)
				id_appendGmtOffset_Ljava_lang_StringBuilder_I = JNIEnv.GetStaticMethodID (class_ref, "appendGmtOffset", "(Ljava/lang/StringBuilder;I)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (sb);
			__args [1] = new JValue (gmtOffset);
			// The Java method returns void, so any text it produces reaches the caller only
			// through sb.
			JNIEnv.CallStaticVoidMethod  (class_ref, id_appendGmtOffset_Ljava_lang_StringBuilder_I, __args);
		}
	}
}
