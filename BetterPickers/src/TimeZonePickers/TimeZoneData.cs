/*
 * Wraps a Java-side time zone data object so that C# code can call it through JNI. Each member
 * looks up its Java field or method ID once, caches it in a static IntPtr, and then calls into
 * Java with arguments packed as JValue arrays. The static n_ handlers run the other way: Java
 * calls them, they find the managed wrapper for the Java object and call its virtual member.
 * ThresholdType and ThresholdClass decide whether a call dispatches virtually or goes straight to
 * this Java class's own code.
 */
using System;
using Android.Content;
using Java.Lang;
using System.Collections.Generic;
using Android.Runtime;

namespace BetterPickers.TimeZonePickers
{
	/// <summary>
	/// Binds this type to the named Java class. DoNotGenerateAcw means no Java wrapper class is
	/// made for this type itself; the Java class must already exist.
	/// </summary>
	[Register ("com/zennovia/betterpickers/timezonepicker/TimeZoneData", DoNotGenerateAcw=true)]
	public unsafe class TimeZoneData : Java.Lang.Object {
		/// <summary>
		/// Cached JNI field ID for the static Java field; IntPtr.Zero means it has not been looked
		/// up yet. The getter and the setter share it.
		/// </summary>
		static IntPtr is24HourFormat_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.zennovia.betterpickers.timezonepicker']/class[@name='TimeZoneData']/field[@name='is24HourFormat']"
		[Register ("is24HourFormat")]
		public static bool Is24HourFormat {
			get {
				// "Z" is the JNI type descriptor for a Java boolean, so the lookup fails if the
				// Java field has any other type.
				if (is24HourFormat_jfieldId == IntPtr.Zero) {
					is24HourFormat_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "is24HourFormat", "Z");
				}
				return JNIEnv.GetStaticBooleanField (class_ref, is24HourFormat_jfieldId);
			}
			set {
				if (is24HourFormat_jfieldId == IntPtr.Zero) {
					is24HourFormat_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "is24HourFormat", "Z");
				}
				// Writes the Java static field directly, so the new value is seen by every Java
				// and C# user of the class.
				JNIEnv.SetStaticField (class_ref, is24HourFormat_jfieldId, value);
			}
		}

		/// <summary>
		/// Wraps a Java object that already exists. The transfer argument tells the base class
		/// whether to take over, copy or leave alone the incoming JNI reference.
		/// </summary>
		protected TimeZoneData (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Cached ID of the Java constructor taking (Context, String, long), as the descriptor
		/// spells out. It is used only when the object's exact type is TimeZoneData.
		/// </summary>
		static IntPtr id_ctor_Landroid_content_Context_Ljava_lang_String_J;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.zennovia.betterpickers.timezonepicker']/class[@name='TimeZoneData']/constructor[@name='TimeZoneData' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='long']]"
		[Register (".ctor", "(Landroid/content/Context;Ljava/lang/String;J)V", "")]
		public TimeZoneData (Android.Content.Context context, string defaultTimeZoneId, long timeMillis)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle can already be set when the Java side made the object first and is now
			// attaching this wrapper. Creating a second Java instance here would leave two Java
			// objects for one wrapper.
			if (Handle != IntPtr.Zero)
				return;

			// The C# string becomes a JNI local reference that has to be freed by hand, which the
			// finally block does even when construction throws.
			IntPtr native_defaultTimeZoneId = JNIEnv.NewString (defaultTimeZoneId);
			try {
				// The arguments are laid out on the stack in the Java parameter order: context,
				// then the Java string, then timeMillis as a long ("J").
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (context);
				__args [1] = new JValue (native_defaultTimeZoneId);
				__args [2] = new JValue (timeMillis);
				// For a subclass, the instance is created from GetType(), so the Java object made
				// is the subclass's Java peer and not a plain TimeZoneData; the cached constructor
				// ID would create the wrong class.
				if (GetType () != typeof (TimeZoneData)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;Ljava/lang/String;J)V", __args),
							JniHandleOwnership.TransferLocalRef);
					// The two-step start/finish creation attaches the handle to this wrapper
					// before the Java constructor body runs. Java code that calls back into
					// overridden members during construction can then reach this object.
					JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;Ljava/lang/String;J)V", __args);
					return;
				}

				if (id_ctor_Landroid_content_Context_Ljava_lang_String_J == IntPtr.Zero)
					id_ctor_Landroid_content_Context_Ljava_lang_String_J = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Ljava/lang/String;J)V");
				// TransferLocalRef hands the new local reference to the wrapper, which turns it
				// into its own reference and frees the local one.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Ljava_lang_String_J, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Ljava_lang_String_J, __args);
			} finally {
				// Only the temporary string reference is released here; the Java object keeps its
				// own copy of the string if it stores one.
				JNIEnv.DeleteLocalRef (native_defaultTimeZoneId);
			}
		}

		/// <summary>
		/// Instance field ID, looked up against the class and not the object, so one cached ID
		/// serves every TimeZoneData.
		/// </summary>
		static IntPtr mDefaultTimeZoneId_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.zennovia.betterpickers.timezonepicker']/class[@name='TimeZoneData']/field[@name='mDefaultTimeZoneId']"
		[Register ("mDefaultTimeZoneId")]
		public string MDefaultTimeZoneId {
			get {
				if (mDefaultTimeZoneId_jfieldId == IntPtr.Zero) {
					mDefaultTimeZoneId_jfieldId = JNIEnv.GetFieldID (class_ref, "mDefaultTimeZoneId", "Ljava/lang/String;");
				}
				// GetObjectField returns a local reference. TransferLocalRef lets GetString free
				// it after copying the characters into a C# string.
				return JNIEnv.GetString (JNIEnv.GetObjectField (Handle, mDefaultTimeZoneId_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (mDefaultTimeZoneId_jfieldId == IntPtr.Zero) {
					mDefaultTimeZoneId_jfieldId = JNIEnv.GetFieldID (class_ref, "mDefaultTimeZoneId", "Ljava/lang/String;");
				}
				// The new value becomes a temporary Java string that the finally block deletes
				// after the field assignment.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetField (Handle, mDefaultTimeZoneId_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Delegate that Java calls for getDefaultTimeZoneIndex. It is built once on first request
		/// and then reused.
		/// </summary>
		static Delegate cb_getDefaultTimeZoneIndex;
#pragma warning disable 0169
		/// <summary>
		/// Found by name through the third argument of the Register attribute on
		/// DefaultTimeZoneIndex, not called from C# code, which is why the unused-member warning is
		/// turned off around it.
		/// </summary>
		static Delegate GetGetDefaultTimeZoneIndexHandler ()
		{
			if (cb_getDefaultTimeZoneIndex == null)
				cb_getDefaultTimeZoneIndex = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetDefaultTimeZoneIndex);
			return cb_getDefaultTimeZoneIndex;
		}

		static int n_GetDefaultTimeZoneIndex (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because Java still owns the this-reference during the call; the
			// wrapper must not free it.
			global::BetterPickers.TimeZonePickers.TimeZoneData __this = global::Java.Lang.Object.GetObject<global::BetterPickers.TimeZonePickers.TimeZoneData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DefaultTimeZoneIndex;
		}
#pragma warning restore 0169

		static IntPtr id_getDefaultTimeZoneIndex;
		public virtual int DefaultTimeZoneIndex {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.zennovia.betterpickers.timezonepicker']/class[@name='TimeZoneData']/method[@name='getDefaultTimeZoneIndex' and count(parameter)=0]"
			[Register ("getDefaultTimeZoneIndex", "()I", "GetGetDefaultTimeZoneIndexHandler")]
			get {
				if (id_getDefaultTimeZoneIndex == IntPtr.Zero)
					id_getDefaultTimeZoneIndex = JNIEnv.GetMethodID (class_ref, "getDefaultTimeZoneIndex", "()I");
				// Exact TimeZoneData uses a normal virtual call, so a Java override still runs.
				// For a managed subclass, the nonvirtual call runs this Java class's own method; a
				// virtual call would come back through n_GetDefaultTimeZoneIndex into the managed
				// override and loop.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_getDefaultTimeZoneIndex);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDefaultTimeZoneIndex", "()I"));
			}
		}

		static Delegate cb_findIndexByTimeZoneIdSlow_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetFindIndexByTimeZoneIdSlow_Ljava_lang_String_Handler ()
		{
			if (cb_findIndexByTimeZoneIdSlow_Ljava_lang_String_ == null)
				cb_findIndexByTimeZoneIdSlow_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int>) n_FindIndexByTimeZoneIdSlow_Ljava_lang_String_);
			return cb_findIndexByTimeZoneIdSlow_Ljava_lang_String_;
		}

		static int n_FindIndexByTimeZoneIdSlow_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_timeZoneId)
		{
			global::BetterPickers.TimeZonePickers.TimeZoneData __this = global::Java.Lang.Object.GetObject<global::BetterPickers.TimeZonePickers.TimeZoneData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java string argument belongs to the caller, so it is copied without being freed.
			string timeZoneId = JNIEnv.GetString (native_timeZoneId, JniHandleOwnership.DoNotTransfer);
			return __this.FindIndexByTimeZoneIdSlow (timeZoneId);
		}
#pragma warning restore 0169

		static IntPtr id_findIndexByTimeZoneIdSlow_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.zennovia.betterpickers.timezonepicker']/class[@name='TimeZoneData']/method[@name='findIndexByTimeZoneIdSlow' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("findIndexByTimeZoneIdSlow", "(Ljava/lang/String;)I", "GetFindIndexByTimeZoneIdSlow_Ljava_lang_String_Handler")]
		public virtual int FindIndexByTimeZoneIdSlow (string timeZoneId)
		{
			// "(Ljava/lang/String;)I" means the Java method takes one String and returns an int.
			// The lookup fails if the Java signature differs.
			if (id_findIndexByTimeZoneIdSlow_Ljava_lang_String_ == IntPtr.Zero)
				id_findIndexByTimeZoneIdSlow_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "findIndexByTimeZoneIdSlow", "(Ljava/lang/String;)I");
			IntPtr native_timeZoneId = JNIEnv.NewString (timeZoneId);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_timeZoneId);
				int __ret;
				// The nonvirtual branch looks up its method ID on every call, because it is not
				// cached like the virtual one.
				if (GetType () == ThresholdType)
					__ret = JNIEnv.CallIntMethod  (Handle, id_findIndexByTimeZoneIdSlow_Ljava_lang_String_, __args);
				else
					__ret = JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "findIndexByTimeZoneIdSlow", "(Ljava/lang/String;)I"), __args);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_timeZoneId);
			}
		}

		static Delegate cb_get_I;
#pragma warning disable 0169
		static Delegate GetGet_IHandler ()
		{
			if (cb_get_I == null)
				cb_get_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_Get_I);
			return cb_get_I;
		}

		static IntPtr n_Get_I (IntPtr jnienv, IntPtr native__this, int position)
		{
			global::BetterPickers.TimeZonePickers.TimeZoneData __this = global::Java.Lang.Object.GetObject<global::BetterPickers.TimeZonePickers.TimeZoneData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle gives Java a fresh local reference to the returned object, which is
			// what a native method has to return for an object result.
			return JNIEnv.ToLocalJniHandle (__this.Get (position));
		}
#pragma warning restore 0169

		static IntPtr id_get_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.zennovia.betterpickers.timezonepicker']/class[@name='TimeZoneData']/method[@name='get' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("get", "(I)Lcom/zennovia/betterpickers/timezonepicker/TimeZoneInfo;", "GetGet_IHandler")]
		public virtual TimeZonePickers.TimeZoneInfo Get (int position)
		{
			if (id_get_I == IntPtr.Zero)
				id_get_I = JNIEnv.GetMethodID (class_ref, "get", "(I)Lcom/zennovia/betterpickers/timezonepicker/TimeZoneInfo;");
			// position is passed as a Java int ("I"); the Java side alone decides which positions
			// are valid.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (position);
			// GetObject with TransferLocalRef reuses or creates the managed TimeZoneInfo wrapper
			// for the returned Java object and frees the call's local reference.
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::BetterPickers.TimeZonePickers.TimeZoneInfo> (JNIEnv.CallObjectMethod  (Handle, id_get_I, __args), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::BetterPickers.TimeZonePickers.TimeZoneInfo> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "get", "(I)Lcom/zennovia/betterpickers/timezonepicker/TimeZoneInfo;"), __args), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Callback delegate for getTimeZonesByOffset; it converts the managed list back into a
		/// Java list handle for the Java caller.
		/// </summary>
		static Delegate cb_getTimeZonesByOffset_I;
#pragma warning disable 0169
		static Delegate GetGetTimeZonesByOffset_IHandler ()
		{
			if (cb_getTimeZonesByOffset_I == null)
				cb_getTimeZonesByOffset_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetTimeZonesByOffset_I);
			return cb_getTimeZonesByOffset_I;
		}

		static IntPtr n_GetTimeZonesByOffset_I (IntPtr jnienv, IntPtr native__this, int offsetHr)
		{
			global::BetterPickers.TimeZonePickers.TimeZoneData __this = global::Java.Lang.Object.GetObject<global::BetterPickers.TimeZonePickers.TimeZoneData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle turns the IList returned by a managed override into a Java list
			// reference, so Java receives the ArrayList its signature declares.
			return JavaList<global::Java.Lang.Integer>.ToLocalJniHandle (__this.GetTimeZonesByOffset (offsetHr));
		}
#pragma warning restore 0169

		static IntPtr id_getTimeZonesByOffset_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.zennovia.betterpickers.timezonepicker']/class[@name='TimeZoneData']/method[@name='getTimeZonesByOffset' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getTimeZonesByOffset", "(I)Ljava/util/ArrayList;", "GetGetTimeZonesByOffset_IHandler")]
		public virtual IList<Java.Lang.Integer> GetTimeZonesByOffset (int offsetHr)
		{
			if (id_getTimeZonesByOffset_I == IntPtr.Zero)
				id_getTimeZonesByOffset_I = JNIEnv.GetMethodID (class_ref, "getTimeZonesByOffset", "(I)Ljava/util/ArrayList;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (offsetHr);
			// The Java result is an ArrayList of Integer. FromJniHandle wraps it as an IList of
			// Java.Lang.Integer, so items are boxed Java integers and not C# ints.
			if (GetType () == ThresholdType)
				return JavaList<global::Java.Lang.Integer>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getTimeZonesByOffset_I, __args), JniHandleOwnership.TransferLocalRef);
			else
				return JavaList<global::Java.Lang.Integer>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTimeZonesByOffset", "(I)Ljava/util/ArrayList;"), __args), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate for Java calls to hasTimeZonesInHrOffset, built lazily like the other callback
		/// delegates.
		/// </summary>
		static Delegate cb_hasTimeZonesInHrOffset_I;
#pragma warning disable 0169
		static Delegate GetHasTimeZonesInHrOffset_IHandler ()
		{
			if (cb_hasTimeZonesInHrOffset_I == null)
				cb_hasTimeZonesInHrOffset_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, bool>) n_HasTimeZonesInHrOffset_I);
			return cb_hasTimeZonesInHrOffset_I;
		}

		static bool n_HasTimeZonesInHrOffset_I (IntPtr jnienv, IntPtr native__this, int offsetHr)
		{
			global::BetterPickers.TimeZonePickers.TimeZoneData __this = global::Java.Lang.Object.GetObject<global::BetterPickers.TimeZonePickers.TimeZoneData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.HasTimeZonesInHrOffset (offsetHr);
		}
#pragma warning restore 0169

		static IntPtr id_hasTimeZonesInHrOffset_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.zennovia.betterpickers.timezonepicker']/class[@name='TimeZoneData']/method[@name='hasTimeZonesInHrOffset' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("hasTimeZonesInHrOffset", "(I)Z", "GetHasTimeZonesInHrOffset_IHandler")]
		public virtual bool HasTimeZonesInHrOffset (int offsetHr)
		{
			// "(I)Z" is one int in and a boolean out. offsetHr goes to Java unchanged, with no
			// range check on the C# side.
			if (id_hasTimeZonesInHrOffset_I == IntPtr.Zero)
				id_hasTimeZonesInHrOffset_I = JNIEnv.GetMethodID (class_ref, "hasTimeZonesInHrOffset", "(I)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (offsetHr);
			// The virtual and nonvirtual branches differ only in dispatch, as described at
			// DefaultTimeZoneIndex; both return the Java boolean as-is.
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod  (Handle, id_hasTimeZonesInHrOffset_I, __args);
			else
				return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "hasTimeZonesInHrOffset", "(I)Z"), __args);
		}

		static Delegate cb_setTime_J;
#pragma warning disable 0169
		static Delegate GetSetTime_JHandler ()
		{
			if (cb_setTime_J == null)
				cb_setTime_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetTime_J);
			return cb_setTime_J;
		}

		static void n_SetTime_J (IntPtr jnienv, IntPtr native__this, long timeMillis)
		{
			global::BetterPickers.TimeZonePickers.TimeZoneData __this = global::Java.Lang.Object.GetObject<global::BetterPickers.TimeZonePickers.TimeZoneData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards Java's setTime call to the virtual C# method, so a managed override
			// receives the timestamp.
			__this.SetTime (timeMillis);
		}
#pragma warning restore 0169

		static IntPtr id_setTime_J;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.zennovia.betterpickers.timezonepicker']/class[@name='TimeZoneData']/method[@name='setTime' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("setTime", "(J)V", "GetSetTime_JHandler")]
		public virtual void SetTime (long timeMillis)
		{
			// "(J)V" takes one long and returns nothing. timeMillis is passed through as a 64-bit
			// value without conversion.
			if (id_setTime_J == IntPtr.Zero)
				id_setTime_J = JNIEnv.GetMethodID (class_ref, "setTime", "(J)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (timeMillis);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setTime_J, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setTime", "(J)V"), __args);
		}

		/// <summary>
		/// Delegate for Java calls to size().
		/// </summary>
		static Delegate cb_size;
#pragma warning disable 0169
		static Delegate GetSizeHandler ()
		{
			if (cb_size == null)
				cb_size = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_Size);
			return cb_size;
		}

		static int n_Size (IntPtr jnienv, IntPtr native__this)
		{
			global::BetterPickers.TimeZonePickers.TimeZoneData __this = global::Java.Lang.Object.GetObject<global::BetterPickers.TimeZonePickers.TimeZoneData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Size ();
		}
#pragma warning restore 0169

		static IntPtr id_size;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.zennovia.betterpickers.timezonepicker']/class[@name='TimeZoneData']/method[@name='size' and count(parameter)=0]"
		[Register ("size", "()I", "GetSizeHandler")]
		public virtual int Size ()
		{
			if (id_size == IntPtr.Zero)
				id_size = JNIEnv.GetMethodID (class_ref, "size", "()I");
			// Same dispatch rule as the other members. The count comes from the Java object, and
			// no C# state is kept alongside it.
			if (GetType () == ThresholdType)
				return JNIEnv.CallIntMethod  (Handle, id_size);
			else
				return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "size", "()I"));
		}

		/// <summary>
		/// Global class handle filled in by FindClass on first use, so later class_ref reads skip
		/// the class lookup.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// Every ID lookup above goes through this property. The class path must match the
				// Java class in the Register attribute, or each lookup fails.
				return JNIEnv.FindClass ("com/zennovia/betterpickers/timezonepicker/TimeZoneData", ref java_class_handle);
			}
		}

		/// <summary>
		/// The Java class whose own method implementations subclasses reach through the nonvirtual
		/// calls.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Compared with GetType() in each call. Only an object whose exact type is TimeZoneData
		/// takes the virtual path.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (TimeZoneData); }
		}
	}
}
