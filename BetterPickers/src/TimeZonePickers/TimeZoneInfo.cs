/*
 * Exposes a Java time zone entry class to C# through JNI. Each property reads or writes one Java
 * field by looking up its field ID on first use and keeping it in a static. Each method calls the
 * matching Java method the same way. Each overridable method also has a static handler and a
 * static callback, so that Java calls can be routed into C# overrides. All of these rest on
 * `class_ref`, which resolves the Java class once and caches its handle, and on the instance
 * `Handle` set by the constructors.
 */
using System;
using Android.Runtime;

namespace BetterPickers.TimeZonePickers
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.zennovia.betterpickers.timezonepicker']/class[@name='TimeZoneInfo']"
	[global::Android.Runtime.Register ("com/zennovia/betterpickers/timezonepicker/TimeZoneInfo", DoNotGenerateAcw=true)]
	public class TimeZoneInfo : global::Java.Lang.Object, global::Java.Lang.IComparable {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.zennovia.betterpickers.timezonepicker']/class[@name='TimeZoneInfo']/field[@name='NUM_OF_TRANSITIONS']"
		[Register ("NUM_OF_TRANSITIONS")]
		public static int NumOfTransitions {
			// The JNI field ID is looked up on the first get or set and kept in
			// `NUM_OF_TRANSITIONS_jfieldId`. Later accesses skip the lookup. The type descriptor
			// "I" marks the Java field as an int.
			get {
				if (NUM_OF_TRANSITIONS_jfieldId == IntPtr.Zero)
					NUM_OF_TRANSITIONS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NUM_OF_TRANSITIONS", "I");
				// This is a static field, so it is read from the class reference rather than from
				// an instance handle. The value is shared by every instance.
				return JNIEnv.GetStaticIntField (class_ref, NUM_OF_TRANSITIONS_jfieldId);
			}
			set {
				if (NUM_OF_TRANSITIONS_jfieldId == IntPtr.Zero)
					NUM_OF_TRANSITIONS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NUM_OF_TRANSITIONS", "I");
				// Writing here changes the static Java field for every instance at once, not only
				// for this wrapper.
				JNIEnv.SetStaticField (class_ref, NUM_OF_TRANSITIONS_jfieldId, value);
			}
		}
		/// <summary>
		/// This caches the field ID across all calls. It stays `IntPtr.Zero` until the first access
		/// to `NumOfTransitions`.
		/// </summary>
		static IntPtr NUM_OF_TRANSITIONS_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.zennovia.betterpickers.timezonepicker']/class[@name='TimeZoneInfo']/field[@name='groupId']"
		[Register ("groupId")]
		public int GroupId {
			// This is an instance field, so the read goes through this object's `Handle`. That
			// handle must already be set by a constructor.
			get {
				if (groupId_jfieldId == IntPtr.Zero)
					groupId_jfieldId = JNIEnv.GetFieldID (class_ref, "groupId", "I");
				return JNIEnv.GetIntField (Handle, groupId_jfieldId);
			}
			set {
				if (groupId_jfieldId == IntPtr.Zero)
					groupId_jfieldId = JNIEnv.GetFieldID (class_ref, "groupId", "I");
				JNIEnv.SetField (Handle, groupId_jfieldId, value);
			}
		}
		/// <summary>
		/// This cache is static because a field ID belongs to the class, not to one object. Every
		/// instance shares it.
		/// </summary>
		static IntPtr groupId_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.zennovia.betterpickers.timezonepicker']/class[@name='TimeZoneInfo']/field[@name='is24HourFormat']"
		[Register ("is24HourFormat")]
		public static bool Is24HourFormat {
			get {
				if (is24HourFormat_jfieldId == IntPtr.Zero)
					is24HourFormat_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "is24HourFormat", "Z");
				// The "Z" descriptor marks a Java boolean, so this uses the boolean static
				// accessor.
				return JNIEnv.GetStaticBooleanField (class_ref, is24HourFormat_jfieldId);
			}
			set {
				if (is24HourFormat_jfieldId == IntPtr.Zero)
					is24HourFormat_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "is24HourFormat", "Z");
				JNIEnv.SetStaticField (class_ref, is24HourFormat_jfieldId, value);
			}
		}
		/// <summary>
		/// This caches the field ID for the static boolean accessor above.
		/// </summary>
		static IntPtr is24HourFormat_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.zennovia.betterpickers.timezonepicker']/class[@name='TimeZoneInfo']/field[@name='mCountry']"
		[Register ("mCountry")]
		public string MCountry {
			get {
				if (mCountry_jfieldId == IntPtr.Zero)
					mCountry_jfieldId = JNIEnv.GetFieldID (class_ref, "mCountry", "Ljava/lang/String;");
				// `GetObjectField` returns a new local reference. With `TransferLocalRef`,
				// `GetString` takes ownership of that reference and releases it after making the
				// C# string. A Java null gives a C# null.
				return JNIEnv.GetString (JNIEnv.GetObjectField (Handle, mCountry_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (mCountry_jfieldId == IntPtr.Zero)
					mCountry_jfieldId = JNIEnv.GetFieldID (class_ref, "mCountry", "Ljava/lang/String;");
				// The C# string is turned into a new Java string held by a local reference. That
				// reference is owned here and must be released.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetField (Handle, mCountry_jfieldId, native_value);
				} finally {
					// The local reference is deleted in `finally`, so it is freed even if
					// `SetField` throws. Once stored, the Java field holds its own reference to
					// the string.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		static IntPtr mCountry_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.zennovia.betterpickers.timezonepicker']/class[@name='TimeZoneInfo']/field[@name='mDisplayName']"
		[Register ("mDisplayName")]
		public string MDisplayName {
			get {
				if (mDisplayName_jfieldId == IntPtr.Zero)
					mDisplayName_jfieldId = JNIEnv.GetFieldID (class_ref, "mDisplayName", "Ljava/lang/String;");
				// This reads the string the same way as `MCountry`: the local reference from
				// `GetObjectField` is handed to `GetString` to be released.
				return JNIEnv.GetString (JNIEnv.GetObjectField (Handle, mDisplayName_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (mDisplayName_jfieldId == IntPtr.Zero)
					mDisplayName_jfieldId = JNIEnv.GetFieldID (class_ref, "mDisplayName", "Ljava/lang/String;");
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetField (Handle, mDisplayName_jfieldId, native_value);
				} finally {
					// The temporary Java string is released whether or not the store succeeded.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		static IntPtr mDisplayName_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.zennovia.betterpickers.timezonepicker']/class[@name='TimeZoneInfo']/field[@name='mTransitions']"
		[Register ("mTransitions")]
		public global::System.Collections.Generic.IList<int> MTransitions {
			get {
				if (mTransitions_jfieldId == IntPtr.Zero)
					mTransitions_jfieldId = JNIEnv.GetFieldID (class_ref, "mTransitions", "[I");
				// The "[I" descriptor marks a Java int array. The local array reference is handed
				// over with `TransferLocalRef`, and the result is exposed as an `IList<int>`.
				return global::Android.Runtime.JavaArray<int>.FromJniHandle (JNIEnv.GetObjectField (Handle, mTransitions_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (mTransitions_jfieldId == IntPtr.Zero)
					mTransitions_jfieldId = JNIEnv.GetFieldID (class_ref, "mTransitions", "[I");
				// The C# list is turned into a Java int array under a local reference, which the
				// `finally` block below deletes.
				IntPtr native_value = global::Android.Runtime.JavaArray<int>.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, mTransitions_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		static IntPtr mTransitions_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.zennovia.betterpickers.timezonepicker']/class[@name='TimeZoneInfo']/field[@name='mTzId']"
		[Register ("mTzId")]
		public string MTzId {
			get {
				if (mTzId_jfieldId == IntPtr.Zero)
					mTzId_jfieldId = JNIEnv.GetFieldID (class_ref, "mTzId", "Ljava/lang/String;");
				// This reads the same way as the other string fields. A null Java field yields
				// null.
				return JNIEnv.GetString (JNIEnv.GetObjectField (Handle, mTzId_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (mTzId_jfieldId == IntPtr.Zero)
					mTzId_jfieldId = JNIEnv.GetFieldID (class_ref, "mTzId", "Ljava/lang/String;");
				// A new Java string is made from `value` and released in `finally` after it is
				// assigned.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetField (Handle, mTzId_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		static IntPtr mTzId_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.zennovia.betterpickers.timezonepicker']/class[@name='TimeZoneInfo']/field[@name='time']"
		[Register ("time")]
		public static long Time {
			get {
				if (time_jfieldId == IntPtr.Zero)
					time_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "time", "J");
				// The "J" descriptor marks a Java long. As a static field, `Time` is one value
				// shared by all instances.
				return JNIEnv.GetStaticLongField (class_ref, time_jfieldId);
			}
			set {
				if (time_jfieldId == IntPtr.Zero)
					time_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "time", "J");
				// This sets the shared static long through the class reference.
				JNIEnv.SetStaticField (class_ref, time_jfieldId, value);
			}
		}
		static IntPtr time_jfieldId;

		/// <summary>
		/// This holds the resolved Java class handle. It is passed by `ref` so that `FindClass` can
		/// fill it on first use and reuse it afterwards.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// Every field, method and constructor lookup in this class goes through here, so
				// the class is resolved at most once per cache fill.
				return JNIEnv.FindClass ("com/zennovia/betterpickers/timezonepicker/TimeZoneInfo", ref java_class_handle);
			}
		}

		/// <summary>
		/// `ThresholdClass` and `ThresholdType` are compared with `GetType()` in the methods below.
		/// Together they decide between a normal virtual Java call and a nonvirtual call to this
		/// class's own Java implementation.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (TimeZoneInfo); }
		}

		/// <summary>
		/// This wraps an existing Java object handle instead of creating a new one. `transfer`
		/// tells the base class whether it now owns that reference.
		/// </summary>
		protected TimeZoneInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor_Ljava_util_TimeZone_Ljava_lang_String_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.zennovia.betterpickers.timezonepicker']/class[@name='TimeZoneInfo']/constructor[@name='TimeZoneInfo' and count(parameter)=2 and parameter[1][@type='java.util.TimeZone'] and parameter[2][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/util/TimeZone;Ljava/lang/String;)V", "")]
		public unsafe TimeZoneInfo (global::Java.Util.TimeZone tz, string country) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a handle is already set, the Java object exists and the constructor stops there.
			// This avoids creating a second Java instance.
			if (Handle != IntPtr.Zero)
				return;

			// The country string becomes a Java local reference that must be released. It is
			// deleted in `finally` whichever creation path is taken.
			IntPtr native_country = JNIEnv.NewString (country);
			try {
				// There are two JNI arguments, matching the constructor signature of a `TimeZone`
				// followed by a `String`. They are built on the stack for the create calls.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (tz);
				__args [1] = new JValue (native_country);
				// For a C# subclass, the instance is created from the subclass type. This makes
				// the Java object that of the subclass's peer class, so Java calls on it can reach
				// the subclass's overrides.
				if (GetType () != typeof (TimeZoneInfo)) {
					SetHandle (JNIEnv.StartCreateInstance (GetType (), "(Ljava/util/TimeZone;Ljava/lang/String;)V", __args), JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Ljava/util/TimeZone;Ljava/lang/String;)V", __args);
					return;
				}

				// On the exact-type path, the Java constructor ID is looked up once and then
				// cached.
				if (id_ctor_Ljava_util_TimeZone_Ljava_lang_String_ == IntPtr.Zero)
					id_ctor_Ljava_util_TimeZone_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/util/TimeZone;Ljava/lang/String;)V");
				// `StartCreateInstance` allocates the Java object and `SetHandle` stores it in
				// this wrapper. `FinishCreateInstance` then runs the Java constructor on that
				// handle. This order leaves the handle in place before the Java constructor runs.
				SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_util_TimeZone_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_util_TimeZone_Ljava_lang_String_, __args);
			} finally {
				// This releases only the temporary country string. The new object's handle stays
				// owned by this wrapper.
				JNIEnv.DeleteLocalRef (native_country);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.zennovia.betterpickers.timezonepicker']/class[@name='TimeZoneInfo']/method[@name='getNowOffsetMillis' and count(parameter)=0]"
		public virtual int NowOffsetMillis {
			[Register ("getNowOffsetMillis", "()I", "GetGetNowOffsetMillisHandler")]
			get {
				if (id_getNowOffsetMillis == IntPtr.Zero)
					id_getNowOffsetMillis = JNIEnv.GetMethodID (class_ref, "getNowOffsetMillis", "()I");
				// On an exact `TimeZoneInfo`, a normal virtual call is made. On a subclass, the
				// Java implementation is called nonvirtually. This means a C# override that calls
				// the base getter runs the Java code rather than being sent back into the override
				// through Java.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_getNowOffsetMillis);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getNowOffsetMillis", "()I"));
			}
		}
		static System.Delegate cb_getNowOffsetMillis;
		/// <summary>
		/// The delegate is made once and cached in `cb_getNowOffsetMillis`. It wraps
		/// `n_GetNowOffsetMillis` so that Java can call into C#.
		/// </summary>
		static System.Delegate GetGetNowOffsetMillisHandler ()
		{
			if (cb_getNowOffsetMillis == null)
				cb_getNowOffsetMillis = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetNowOffsetMillis);
			return cb_getNowOffsetMillis;
		}

		/// <summary>
		/// This is the entry point for Java. It looks up the C# object for the Java `this` without
		/// taking ownership of the reference. It then reads the virtual property, so a subclass
		/// override is what runs.
		/// </summary>
		static int n_GetNowOffsetMillis (IntPtr jnienv, IntPtr native__this)
		{
			TimeZoneInfo __this = global::Java.Lang.Object.GetObject<BetterPickers.TimeZonePickers.TimeZoneInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.NowOffsetMillis;
		}

		static IntPtr id_getNowOffsetMillis;
		static IntPtr id_compareTo_Lcom_zennovia_betterpickers_timezonepicker_TimeZoneInfo_;
		[Register ("compareTo", "(Lcom/zennovia/betterpickers/timezonepicker/TimeZoneInfo;)I", "GetCompareTo_Lcom_zennovia_betterpickers_timezonepicker_TimeZoneInfo_Handler")]
		public virtual unsafe int CompareTo (BetterPickers.TimeZonePickers.TimeZoneInfo other)
		{
			// The method ID is looked up once and cached. The single argument is passed as a JNI
			// value.
			if (id_compareTo_Lcom_zennovia_betterpickers_timezonepicker_TimeZoneInfo_ == IntPtr.Zero)
				id_compareTo_Lcom_zennovia_betterpickers_timezonepicker_TimeZoneInfo_ = JNIEnv.GetMethodID (class_ref, "compareTo", "(Lcom/zennovia/betterpickers/timezonepicker/TimeZoneInfo;)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (other);
			int __ret;
			// This uses the same dispatch split as `NowOffsetMillis`: virtual for the exact type,
			// nonvirtual to the Java class for subclasses.
			if (GetType () == ThresholdType)
				__ret = JNIEnv.CallIntMethod  (Handle, id_compareTo_Lcom_zennovia_betterpickers_timezonepicker_TimeZoneInfo_, __args);
			else
				__ret = JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "compareTo", "(Lcom/zennovia/betterpickers/timezonepicker/TimeZoneInfo;)I"), __args);
			return __ret;
		}
		static System.Delegate cb_compareTo_Lcom_zennovia_betterpickers_timezonepicker_TimeZoneInfo_;
		/// <summary>
		/// This caches the delegate for `n_CompareTo_…`, whose three-argument shape matches the
		/// env, this and other pointers.
		/// </summary>
		static System.Delegate GetCompareTo_Lcom_zennovia_betterpickers_timezonepicker_TimeZoneInfo_Handler ()
		{
			if (cb_compareTo_Lcom_zennovia_betterpickers_timezonepicker_TimeZoneInfo_ == null)
				cb_compareTo_Lcom_zennovia_betterpickers_timezonepicker_TimeZoneInfo_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int>) n_CompareTo_Lcom_zennovia_betterpickers_timezonepicker_TimeZoneInfo_);
			return cb_compareTo_Lcom_zennovia_betterpickers_timezonepicker_TimeZoneInfo_;
		}

		static int n_CompareTo_Lcom_zennovia_betterpickers_timezonepicker_TimeZoneInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_other)
		{
			TimeZoneInfo __this = global::Java.Lang.Object.GetObject<BetterPickers.TimeZonePickers.TimeZoneInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The argument is wrapped without taking ownership, because Java still owns the
			// reference it passed in.
			BetterPickers.TimeZonePickers.TimeZoneInfo other = global::Java.Lang.Object.GetObject<BetterPickers.TimeZonePickers.TimeZoneInfo> (native_other, JniHandleOwnership.DoNotTransfer);
			return __this.CompareTo (other);
		}

		/// <summary>
		/// This carries the general `IComparable` contract over to the typed overload. An argument
		/// of another type fails the cast with an `InvalidCastException`. A null passes through as
		/// a null `other`.
		/// </summary>
		int global::Java.Lang.IComparable.CompareTo (global::Java.Lang.Object obj)
		{
			return CompareTo ((BetterPickers.TimeZonePickers.TimeZoneInfo) obj);
		}

		static IntPtr id_getGmtDisplayName_Landroid_content_Context_;
		[Register ("getGmtDisplayName", "(Landroid/content/Context;)Ljava/lang/CharSequence;", "GetGetGmtDisplayName_Landroid_content_Context_Handler")]
		public virtual unsafe global::Java.Lang.ICharSequence GetGmtDisplayNameFormatted (global::Android.Content.Context context)
		{
			// The Java method returns a `CharSequence`, which is wrapped as `ICharSequence` and
			// takes ownership of the returned local reference.
			if (id_getGmtDisplayName_Landroid_content_Context_ == IntPtr.Zero)
				id_getGmtDisplayName_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "getGmtDisplayName", "(Landroid/content/Context;)Ljava/lang/CharSequence;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (context);
			global::Java.Lang.ICharSequence __ret;
			if (GetType () == ThresholdType)
				__ret = global::Java.Lang.Object.GetObject<global::Java.Lang.ICharSequence> (JNIEnv.CallObjectMethod  (Handle, id_getGmtDisplayName_Landroid_content_Context_, __args), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Java.Lang.Object.GetObject<global::Java.Lang.ICharSequence> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getGmtDisplayName", "(Landroid/content/Context;)Ljava/lang/CharSequence;"), __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		/// <summary>
		/// This is a string convenience over `GetGmtDisplayNameFormatted`. A null result stays null
		/// instead of throwing on `ToString`.
		/// </summary>
		public string GetGmtDisplayName (global::Android.Content.Context context)
		{
			global::Java.Lang.ICharSequence __result = GetGmtDisplayNameFormatted (context);
			return __result == null ? null : __result.ToString ();
		}

		static System.Delegate cb_getGmtDisplayName_Landroid_content_Context_;
		/// <summary>
		/// This caches the delegate for the display-name callback that Java invokes.
		/// </summary>
		static System.Delegate GetGetGmtDisplayName_Landroid_content_Context_Handler ()
		{
			if (cb_getGmtDisplayName_Landroid_content_Context_ == null)
				cb_getGmtDisplayName_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetGmtDisplayName_Landroid_content_Context_);
			return cb_getGmtDisplayName_Landroid_content_Context_;
		}

		static IntPtr n_GetGmtDisplayName_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context)
		{
			TimeZoneInfo __this = global::Java.Lang.Object.GetObject<BetterPickers.TimeZonePickers.TimeZoneInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			// The C# result is turned back into a local JNI handle for Java to receive. A C#
			// override of `GetGmtDisplayNameFormatted` is what produces it.
			return CharSequence.ToLocalJniHandle (__this.GetGmtDisplayNameFormatted (context));
		}

		static IntPtr id_getLocalHr_J;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.zennovia.betterpickers.timezonepicker']/class[@name='TimeZoneInfo']/method[@name='getLocalHr' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("getLocalHr", "(J)I", "GetGetLocalHr_JHandler")]
		public virtual unsafe int GetLocalHr (long referenceTime)
		{
			// The "(J)I" signature takes a long and returns an int. `referenceTime` is passed
			// unchanged to Java.
			if (id_getLocalHr_J == IntPtr.Zero)
				id_getLocalHr_J = JNIEnv.GetMethodID (class_ref, "getLocalHr", "(J)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (referenceTime);
			// The same dispatch rule applies here, so a subclass calling the base method reaches
			// the Java implementation directly.
			if (GetType () == ThresholdType)
				return JNIEnv.CallIntMethod  (Handle, id_getLocalHr_J, __args);
			else
				return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLocalHr", "(J)I"), __args);
		}
		static System.Delegate cb_getLocalHr_J;
		static System.Delegate GetGetLocalHr_JHandler ()
		{
			if (cb_getLocalHr_J == null)
				cb_getLocalHr_J = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, int>) n_GetLocalHr_J);
			return cb_getLocalHr_J;
		}

		/// <summary>
		/// Java calls this with the raw long. It is forwarded to the virtual C# method, so
		/// overrides take effect.
		/// </summary>
		static int n_GetLocalHr_J (IntPtr jnienv, IntPtr native__this, long referenceTime)
		{
			TimeZoneInfo __this = global::Java.Lang.Object.GetObject<BetterPickers.TimeZonePickers.TimeZoneInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetLocalHr (referenceTime);
		}

		static IntPtr id_getLocalTime_J;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.zennovia.betterpickers.timezonepicker']/class[@name='TimeZoneInfo']/method[@name='getLocalTime' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("getLocalTime", "(J)Ljava/lang/String;", "GetGetLocalTime_JHandler")]
		public virtual unsafe string GetLocalTime (long referenceTime)
		{
			if (id_getLocalTime_J == IntPtr.Zero)
				id_getLocalTime_J = JNIEnv.GetMethodID (class_ref, "getLocalTime", "(J)Ljava/lang/String;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (referenceTime);
			// The returned Java string's local reference is handed to `GetString`, which converts
			// it and releases it.
			if (GetType () == ThresholdType)
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getLocalTime_J, __args), JniHandleOwnership.TransferLocalRef);
			else
				return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLocalTime", "(J)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
		}
		static System.Delegate cb_getLocalTime_J;
		static System.Delegate GetGetLocalTime_JHandler ()
		{
			if (cb_getLocalTime_J == null)
				cb_getLocalTime_J = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, IntPtr>) n_GetLocalTime_J);
			return cb_getLocalTime_J;
		}

		/// <summary>
		/// A new Java string is built from the C# result and returned as a local reference for the
		/// Java caller.
		/// </summary>
		static IntPtr n_GetLocalTime_J (IntPtr jnienv, IntPtr native__this, long referenceTime)
		{
			TimeZoneInfo __this = global::Java.Lang.Object.GetObject<BetterPickers.TimeZonePickers.TimeZoneInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.GetLocalTime (referenceTime));
		}

		static IntPtr id_hasSameRules_Lcom_zennovia_betterpickers_timezonepicker_TimeZoneInfo_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.zennovia.betterpickers.timezonepicker']/class[@name='TimeZoneInfo']/method[@name='hasSameRules' and count(parameter)=1 and parameter[1][@type='com.zennovia.betterpickers.timezonepicker.TimeZoneInfo']]"
		[Register ("hasSameRules", "(Lcom/zennovia/betterpickers/timezonepicker/TimeZoneInfo;)Z", "GetHasSameRules_Lcom_zennovia_betterpickers_timezonepicker_TimeZoneInfo_Handler")]
		public virtual unsafe bool HasSameRules (BetterPickers.TimeZonePickers.TimeZoneInfo tzi)
		{
			// The argument is another `TimeZoneInfo` passed as a Java object. The Java boolean
			// result is returned unchanged.
			if (id_hasSameRules_Lcom_zennovia_betterpickers_timezonepicker_TimeZoneInfo_ == IntPtr.Zero)
				id_hasSameRules_Lcom_zennovia_betterpickers_timezonepicker_TimeZoneInfo_ = JNIEnv.GetMethodID (class_ref, "hasSameRules", "(Lcom/zennovia/betterpickers/timezonepicker/TimeZoneInfo;)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (tzi);
			bool __ret;
			if (GetType () == ThresholdType)
				__ret = JNIEnv.CallBooleanMethod  (Handle, id_hasSameRules_Lcom_zennovia_betterpickers_timezonepicker_TimeZoneInfo_, __args);
			else
				__ret = JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "hasSameRules", "(Lcom/zennovia/betterpickers/timezonepicker/TimeZoneInfo;)Z"), __args);
			return __ret;
		}
		static System.Delegate cb_hasSameRules_Lcom_zennovia_betterpickers_timezonepicker_TimeZoneInfo_;
		/// <summary>
		/// This caches the delegate that routes Java calls of `hasSameRules` into
		/// `n_HasSameRules_…`.
		/// </summary>
		static System.Delegate GetHasSameRules_Lcom_zennovia_betterpickers_timezonepicker_TimeZoneInfo_Handler ()
		{
			if (cb_hasSameRules_Lcom_zennovia_betterpickers_timezonepicker_TimeZoneInfo_ == null)
				cb_hasSameRules_Lcom_zennovia_betterpickers_timezonepicker_TimeZoneInfo_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_HasSameRules_Lcom_zennovia_betterpickers_timezonepicker_TimeZoneInfo_);
			return cb_hasSameRules_Lcom_zennovia_betterpickers_timezonepicker_TimeZoneInfo_;
		}

		static bool n_HasSameRules_Lcom_zennovia_betterpickers_timezonepicker_TimeZoneInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_tzi)
		{
			TimeZoneInfo __this = global::Java.Lang.Object.GetObject<BetterPickers.TimeZonePickers.TimeZoneInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The other instance is looked up without ownership and handed to the virtual
			// `HasSameRules`, so a C# override decides the result.
			BetterPickers.TimeZonePickers.TimeZoneInfo tzi = global::Java.Lang.Object.GetObject<BetterPickers.TimeZonePickers.TimeZoneInfo> (native_tzi, JniHandleOwnership.DoNotTransfer);
			return __this.HasSameRules (tzi);
		}

	}
}
