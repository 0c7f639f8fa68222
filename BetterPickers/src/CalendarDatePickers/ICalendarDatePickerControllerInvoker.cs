/*
 * Wraps a Java object that implements the date picker controller interface so managed code can
 * call it as ICalendarDatePickerController, and also lets Java call into managed implementations.
 * Managed callers use the instance members, which resolve a Java method ID against the object's
 * runtime class on first use, cache it in an instance field and invoke it through JNIEnv. Java
 * callers reach static n_ forwarders through delegates that the Get...Handler methods build and
 * cache. Each forwarder finds the managed object behind native__this and calls the matching
 * interface member.
 */
using System;
using Android.Runtime;

namespace BetterPickers.CalendarDatePickers {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.zennovia.betterpickers.calendardatepicker']/class[@name='CalendarDatePickerController']"
	[global::Android.Runtime.Register ("com/zennovia/betterpickers/calendardatepicker/CalendarDatePickerController", DoNotGenerateAcw=true)]
	internal class ICalendarDatePickerControllerInvoker : global::Java.Lang.Object, global::BetterPickers.CalendarDatePickers.ICalendarDatePickerController {
		/// <summary>
		/// Global reference to the wrapped object's runtime class, created in the constructor and
		/// released in Dispose. The method IDs below are resolved against it, which is why it and
		/// those IDs are per instance rather than static.
		/// </summary>
		IntPtr class_ref;

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ICalendarDatePickerControllerInvoker); }
		}

		/// <summary>
		/// Returns the managed ICalendarDatePickerController peer for a handle, and the transfer
		/// value decides whether that peer takes ownership of the handle.
		/// </summary>
		public static new BetterPickers.CalendarDatePickers.ICalendarDatePickerController GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<BetterPickers.CalendarDatePickers.ICalendarDatePickerController>(handle, transfer);
		}

		/// <summary>
		/// Runs as the argument to the base constructor, so a handle whose object does not
		/// implement the interface is rejected before any wrapper state is set up.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			// The check uses the static java_class_ref. The error message names the object's
			// actual Java class beside the interface name.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.zennovia.betterpickers.calendardatepicker.CalendarDatePickerController"));
			return handle;
		}

		/// <summary>
		/// Deletes the global class reference before base disposal. Resetting the field to zero
		/// means a second Dispose call finds nothing to delete.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ICalendarDatePickerControllerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass gives the concrete Java class of the object, not the interface, and
			// returns it as a local reference.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			// A local reference lasts only for the current JNI frame, so it is promoted to a
			// global one that outlives this call for the life of the wrapper.
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			// The local reference is freed at once because only the global copy is kept.
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Cached delegate for the path where Java asks for getFirstDayOfWeek. It stays null until
		/// the handler below is first asked for it.
		/// </summary>
		static Delegate cb_getFirstDayOfWeek;
#pragma warning disable 0169
		/// <summary>
		/// Builds the JNI-callable delegate around n_GetFirstDayOfWeek on the first request and
		/// returns the cached one afterwards. Nothing in this class calls this getter directly.
		/// </summary>
		static Delegate GetGetFirstDayOfWeekHandler ()
		{
			if (cb_getFirstDayOfWeek == null)
				cb_getFirstDayOfWeek = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetFirstDayOfWeek);
			return cb_getFirstDayOfWeek;
		}

		/// <summary>
		/// The jnienv and native__this handles belong to the Java caller, so DoNotTransfer leaves
		/// their lifetime with Java while the managed peer answers.
		/// </summary>
		static int n_GetFirstDayOfWeek (IntPtr jnienv, IntPtr native__this)
		{
			BetterPickers.CalendarDatePickers.ICalendarDatePickerController __this = global::Java.Lang.Object.GetObject<BetterPickers.CalendarDatePickers.ICalendarDatePickerController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.FirstDayOfWeek;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for getFirstDayOfWeek. It is zero until FirstDayOfWeek is first read on this
		/// instance.
		/// </summary>
		IntPtr id_getFirstDayOfWeek;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.zennovia.betterpickers.calendardatepicker']/class[@name='CalendarDatePickerController']/method[@name='getFirstDayOfWeek' and count(parameter)=0]"
		public unsafe int FirstDayOfWeek {
			get {
				if (id_getFirstDayOfWeek == IntPtr.Zero)
					id_getFirstDayOfWeek = JNIEnv.GetMethodID (class_ref, "getFirstDayOfWeek", "()I");
				return JNIEnv.CallIntMethod  (Handle, id_getFirstDayOfWeek);
			}
		}

		/// <summary>
		/// Same three-part pattern as the first-day-of-week members: a cached delegate and a static
		/// forwarder for Java callers, and an instance method ID for managed callers.
		/// </summary>
		static Delegate cb_getMaxYear;
#pragma warning disable 0169
		static Delegate GetGetMaxYearHandler ()
		{
			if (cb_getMaxYear == null)
				cb_getMaxYear = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetMaxYear);
			return cb_getMaxYear;
		}

		/// <summary>
		/// Resolves the managed peer without taking ownership, then returns its MaxYear to Java as
		/// a plain int.
		/// </summary>
		static int n_GetMaxYear (IntPtr jnienv, IntPtr native__this)
		{
			BetterPickers.CalendarDatePickers.ICalendarDatePickerController __this = global::Java.Lang.Object.GetObject<BetterPickers.CalendarDatePickers.ICalendarDatePickerController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MaxYear;
		}
#pragma warning restore 0169

		/// <summary>
		/// Resolved lazily against this instance's class_ref, so wrappers around different
		/// implementing classes each keep their own ID.
		/// </summary>
		IntPtr id_getMaxYear;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.zennovia.betterpickers.calendardatepicker']/class[@name='CalendarDatePickerController']/method[@name='getMaxYear' and count(parameter)=0]"
		public unsafe int MaxYear {
			get {
				if (id_getMaxYear == IntPtr.Zero)
					id_getMaxYear = JNIEnv.GetMethodID (class_ref, "getMaxYear", "()I");
				// Returns whatever the Java object reports, and no comparison with MinYear takes
				// place here.
				return JNIEnv.CallIntMethod  (Handle, id_getMaxYear);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to getMinYear, built on first request by the handler
		/// below.
		/// </summary>
		static Delegate cb_getMinYear;
#pragma warning disable 0169
		static Delegate GetGetMinYearHandler ()
		{
			if (cb_getMinYear == null)
				cb_getMinYear = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetMinYear);
			return cb_getMinYear;
		}

		/// <summary>
		/// Forwards Java's getMinYear call to the managed implementation's MinYear property.
		/// </summary>
		static int n_GetMinYear (IntPtr jnienv, IntPtr native__this)
		{
			BetterPickers.CalendarDatePickers.ICalendarDatePickerController __this = global::Java.Lang.Object.GetObject<BetterPickers.CalendarDatePickers.ICalendarDatePickerController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MinYear;
		}
#pragma warning restore 0169

		/// <summary>
		/// Zero until the first read of MinYear on this wrapper, then reused for every later read.
		/// </summary>
		IntPtr id_getMinYear;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.zennovia.betterpickers.calendardatepicker']/class[@name='CalendarDatePickerController']/method[@name='getMinYear' and count(parameter)=0]"
		public unsafe int MinYear {
			get {
				if (id_getMinYear == IntPtr.Zero)
					id_getMinYear = JNIEnv.GetMethodID (class_ref, "getMinYear", "()I");
				// Like MaxYear, the value passes through without any range check in this wrapper.
				return JNIEnv.CallIntMethod  (Handle, id_getMinYear);
			}
		}

		/// <summary>
		/// Cached delegate whose signature returns an IntPtr, because getSelectedDay returns an
		/// object rather than a primitive.
		/// </summary>
		static Delegate cb_getSelectedDay;
#pragma warning disable 0169
		static Delegate GetGetSelectedDayHandler ()
		{
			if (cb_getSelectedDay == null)
				cb_getSelectedDay = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSelectedDay);
			return cb_getSelectedDay;
		}

		/// <summary>
		/// An object-returning native method must hand Java a JNI reference. The managed
		/// CalendarDay is therefore converted into a new local handle, and Java receives that
		/// handle as the return value.
		/// </summary>
		static IntPtr n_GetSelectedDay (IntPtr jnienv, IntPtr native__this)
		{
			BetterPickers.CalendarDatePickers.ICalendarDatePickerController __this = global::Java.Lang.Object.GetObject<BetterPickers.CalendarDatePickers.ICalendarDatePickerController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SelectedDay);
		}
#pragma warning restore 0169

		IntPtr id_getSelectedDay;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.zennovia.betterpickers.calendardatepicker']/class[@name='CalendarDatePickerController']/method[@name='getSelectedDay' and count(parameter)=0]"
		public unsafe global::BetterPickers.CalendarDatePickers.MonthAdapter.CalendarDay SelectedDay {
			get {
				if (id_getSelectedDay == IntPtr.Zero)
					id_getSelectedDay = JNIEnv.GetMethodID (class_ref, "getSelectedDay", "()Lcom/zennovia/betterpickers/calendardatepicker/MonthAdapter$CalendarDay;");
				// The call returns a local reference. TransferLocalRef gives it to the CalendarDay
				// wrapper, so it is released with that wrapper rather than here.
				return global::Java.Lang.Object.GetObject<global::BetterPickers.CalendarDatePickers.MonthAdapter.CalendarDay> (JNIEnv.CallObjectMethod  (Handle, id_getSelectedDay), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for the three-int onDayOfMonthSelected callback.
		/// </summary>
		static Delegate cb_onDayOfMonthSelected_III;
#pragma warning disable 0169
		static Delegate GetOnDayOfMonthSelected_IIIHandler ()
		{
			if (cb_onDayOfMonthSelected_III == null)
				cb_onDayOfMonthSelected_III = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int, int>) n_OnDayOfMonthSelected_III);
			return cb_onDayOfMonthSelected_III;
		}

		/// <summary>
		/// Java's three int arguments go straight to the managed implementation in the same order,
		/// with no conversion.
		/// </summary>
		static void n_OnDayOfMonthSelected_III (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2)
		{
			BetterPickers.CalendarDatePickers.ICalendarDatePickerController __this = global::Java.Lang.Object.GetObject<BetterPickers.CalendarDatePickers.ICalendarDatePickerController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnDayOfMonthSelected (p0, p1, p2);
		}
#pragma warning restore 0169

		IntPtr id_onDayOfMonthSelected_III;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.zennovia.betterpickers.calendardatepicker']/class[@name='CalendarDatePickerController']/method[@name='onDayOfMonthSelected' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		public unsafe void OnDayOfMonthSelected (int p0, int p1, int p2)
		{
			if (id_onDayOfMonthSelected_III == IntPtr.Zero)
				id_onDayOfMonthSelected_III = JNIEnv.GetMethodID (class_ref, "onDayOfMonthSelected", "(III)V");
			// Stack buffer for three arguments, freed when the method returns, so no heap
			// allocation is made per call.
			JValue* __args = stackalloc JValue [3];
			// The slots are filled in parameter order to match the (III)V signature. For example,
			// a call with 7, 3 and 9 puts 7 in slot 0, 3 in slot 1 and 9 in slot 2.
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			JNIEnv.CallVoidMethod  (Handle, id_onDayOfMonthSelected_III, __args);
		}

		/// <summary>
		/// Cached delegate for the one-int onYearSelected callback.
		/// </summary>
		static Delegate cb_onYearSelected_I;
#pragma warning disable 0169
		static Delegate GetOnYearSelected_IHandler ()
		{
			if (cb_onYearSelected_I == null)
				cb_onYearSelected_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_OnYearSelected_I);
			return cb_onYearSelected_I;
		}

		/// <summary>
		/// Passes the single int from Java to the managed OnYearSelected unchanged.
		/// </summary>
		static void n_OnYearSelected_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			BetterPickers.CalendarDatePickers.ICalendarDatePickerController __this = global::Java.Lang.Object.GetObject<BetterPickers.CalendarDatePickers.ICalendarDatePickerController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnYearSelected (p0);
		}
#pragma warning restore 0169

		IntPtr id_onYearSelected_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.zennovia.betterpickers.calendardatepicker']/class[@name='CalendarDatePickerController']/method[@name='onYearSelected' and count(parameter)=1 and parameter[1][@type='int']]"
		public unsafe void OnYearSelected (int p0)
		{
			if (id_onYearSelected_I == IntPtr.Zero)
				id_onYearSelected_I = JNIEnv.GetMethodID (class_ref, "onYearSelected", "(I)V");
			// One-slot buffer for the (I)V call. No check against MinYear or MaxYear happens in
			// this wrapper before the value is sent.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_onYearSelected_I, __args);
		}

		/// <summary>
		/// Cached delegate for Java calls to registerOnDateChangedListener, which take a listener
		/// object handle as their one argument.
		/// </summary>
		static Delegate cb_registerOnDateChangedListener_Lcom_zennovia_betterpickers_calendardatepicker_CalendarDatePickerDialog_OnDateChangedListener_;
#pragma warning disable 0169
		static Delegate GetRegisterOnDateChangedListener_Lcom_zennovia_betterpickers_calendardatepicker_CalendarDatePickerDialog_OnDateChangedListener_Handler ()
		{
			if (cb_registerOnDateChangedListener_Lcom_zennovia_betterpickers_calendardatepicker_CalendarDatePickerDialog_OnDateChangedListener_ == null)
				cb_registerOnDateChangedListener_Lcom_zennovia_betterpickers_calendardatepicker_CalendarDatePickerDialog_OnDateChangedListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RegisterOnDateChangedListener_Lcom_zennovia_betterpickers_calendardatepicker_CalendarDatePickerDialog_OnDateChangedListener_);
			return cb_registerOnDateChangedListener_Lcom_zennovia_betterpickers_calendardatepicker_CalendarDatePickerDialog_OnDateChangedListener_;
		}

		/// <summary>
		/// Both handles still belong to Java during this call. Each is resolved to its managed peer
		/// with DoNotTransfer before the listener is passed to the managed implementation.
		/// </summary>
		static void n_RegisterOnDateChangedListener_Lcom_zennovia_betterpickers_calendardatepicker_CalendarDatePickerDialog_OnDateChangedListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			BetterPickers.CalendarDatePickers.ICalendarDatePickerController __this = global::Java.Lang.Object.GetObject<BetterPickers.CalendarDatePickers.ICalendarDatePickerController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			BetterPickers.CalendarDatePickers.CalendarDatePickerDialog.IOnDateChangedListener p0 = global::Java.Lang.Object.GetObject<BetterPickers.CalendarDatePickers.CalendarDatePickerDialog.IOnDateChangedListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RegisterOnDateChangedListener (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// The method ID for registerOnDateChangedListener is kept per instance like the others and
		/// is resolved on the first registration.
		/// </summary>
		IntPtr id_registerOnDateChangedListener_Lcom_zennovia_betterpickers_calendardatepicker_CalendarDatePickerDialog_OnDateChangedListener_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.zennovia.betterpickers.calendardatepicker']/class[@name='CalendarDatePickerController']/method[@name='registerOnDateChangedListener' and count(parameter)=1 and parameter[1][@type='com.zennovia.betterpickers.calendardatepicker.CalendarDatePickerDialog.OnDateChangedListener']]"
		public unsafe void RegisterOnDateChangedListener (global::BetterPickers.CalendarDatePickers.CalendarDatePickerDialog.IOnDateChangedListener p0)
		{
			if (id_registerOnDateChangedListener_Lcom_zennovia_betterpickers_calendardatepicker_CalendarDatePickerDialog_OnDateChangedListener_ == IntPtr.Zero)
				id_registerOnDateChangedListener_Lcom_zennovia_betterpickers_calendardatepicker_CalendarDatePickerDialog_OnDateChangedListener_ = JNIEnv.GetMethodID (class_ref, "registerOnDateChangedListener", "(Lcom/zennovia/betterpickers/calendardatepicker/CalendarDatePickerDialog$OnDateChangedListener;)V");
			JValue* __args = stackalloc JValue [1];
			// The listener is wrapped in a JValue so Java receives its underlying object handle as
			// the single argument.
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_registerOnDateChangedListener_Lcom_zennovia_betterpickers_calendardatepicker_CalendarDatePickerDialog_OnDateChangedListener_, __args);
		}

		/// <summary>
		/// Cached delegate for the argument-free tryVibrate callback.
		/// </summary>
		static Delegate cb_tryVibrate;
#pragma warning disable 0169
		static Delegate GetTryVibrateHandler ()
		{
			if (cb_tryVibrate == null)
				cb_tryVibrate = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_TryVibrate);
			return cb_tryVibrate;
		}

		/// <summary>
		/// Takes nothing beyond the environment and target handles, so the forwarder only resolves
		/// the managed peer and calls TryVibrate.
		/// </summary>
		static void n_TryVibrate (IntPtr jnienv, IntPtr native__this)
		{
			BetterPickers.CalendarDatePickers.ICalendarDatePickerController __this = global::Java.Lang.Object.GetObject<BetterPickers.CalendarDatePickers.ICalendarDatePickerController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.TryVibrate ();
		}
#pragma warning restore 0169

		IntPtr id_tryVibrate;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.zennovia.betterpickers.calendardatepicker']/class[@name='CalendarDatePickerController']/method[@name='tryVibrate' and count(parameter)=0]"
		public unsafe void TryVibrate ()
		{
			if (id_tryVibrate == IntPtr.Zero)
				id_tryVibrate = JNIEnv.GetMethodID (class_ref, "tryVibrate", "()V");
			// With no arguments, the overload without a JValue buffer is used and nothing is
			// allocated for the call.
			JNIEnv.CallVoidMethod  (Handle, id_tryVibrate);
		}

		/// <summary>
		/// Cached delegate for Java calls to unregisterOnDateChangedListener, the counterpart of
		/// the register callback above.
		/// </summary>
		static Delegate cb_unregisterOnDateChangedListener_Lcom_zennovia_betterpickers_calendardatepicker_CalendarDatePickerDialog_OnDateChangedListener_;
#pragma warning disable 0169
		static Delegate GetUnregisterOnDateChangedListener_Lcom_zennovia_betterpickers_calendardatepicker_CalendarDatePickerDialog_OnDateChangedListener_Handler ()
		{
			if (cb_unregisterOnDateChangedListener_Lcom_zennovia_betterpickers_calendardatepicker_CalendarDatePickerDialog_OnDateChangedListener_ == null)
				cb_unregisterOnDateChangedListener_Lcom_zennovia_betterpickers_calendardatepicker_CalendarDatePickerDialog_OnDateChangedListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_UnregisterOnDateChangedListener_Lcom_zennovia_betterpickers_calendardatepicker_CalendarDatePickerDialog_OnDateChangedListener_);
			return cb_unregisterOnDateChangedListener_Lcom_zennovia_betterpickers_calendardatepicker_CalendarDatePickerDialog_OnDateChangedListener_;
		}

		/// <summary>
		/// Mirrors the register forwarder. The listener handle is resolved to its managed peer the
		/// same way before being passed on.
		/// </summary>
		static void n_UnregisterOnDateChangedListener_Lcom_zennovia_betterpickers_calendardatepicker_CalendarDatePickerDialog_OnDateChangedListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			BetterPickers.CalendarDatePickers.ICalendarDatePickerController __this = global::Java.Lang.Object.GetObject<BetterPickers.CalendarDatePickers.ICalendarDatePickerController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			BetterPickers.CalendarDatePickers.CalendarDatePickerDialog.IOnDateChangedListener p0 = global::Java.Lang.Object.GetObject<BetterPickers.CalendarDatePickers.CalendarDatePickerDialog.IOnDateChangedListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.UnregisterOnDateChangedListener (p0);
		}
#pragma warning restore 0169

		IntPtr id_unregisterOnDateChangedListener_Lcom_zennovia_betterpickers_calendardatepicker_CalendarDatePickerDialog_OnDateChangedListener_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.zennovia.betterpickers.calendardatepicker']/class[@name='CalendarDatePickerController']/method[@name='unregisterOnDateChangedListener' and count(parameter)=1 and parameter[1][@type='com.zennovia.betterpickers.calendardatepicker.CalendarDatePickerDialog.OnDateChangedListener']]"
		public unsafe void UnregisterOnDateChangedListener (global::BetterPickers.CalendarDatePickers.CalendarDatePickerDialog.IOnDateChangedListener p0)
		{
			// Resolved against the same class_ref as the register method, on the first unregister
			// call made through this wrapper.
			if (id_unregisterOnDateChangedListener_Lcom_zennovia_betterpickers_calendardatepicker_CalendarDatePickerDialog_OnDateChangedListener_ == IntPtr.Zero)
				id_unregisterOnDateChangedListener_Lcom_zennovia_betterpickers_calendardatepicker_CalendarDatePickerDialog_OnDateChangedListener_ = JNIEnv.GetMethodID (class_ref, "unregisterOnDateChangedListener", "(Lcom/zennovia/betterpickers/calendardatepicker/CalendarDatePickerDialog$OnDateChangedListener;)V");
			// The listener goes in the single slot, as in RegisterOnDateChangedListener, so Java
			// gets the same object handle it would get when registering.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_unregisterOnDateChangedListener_Lcom_zennovia_betterpickers_calendardatepicker_CalendarDatePickerDialog_OnDateChangedListener_, __args);
		}

		/// <summary>
		/// Class reference for the interface itself, which only Validate reads in this class. As a
		/// static field initializer it is set before Validate first reads it during construction.
		/// </summary>
		private static IntPtr java_class_ref = JNIEnv.FindClass ("com/zennovia/betterpickers/calendardatepicker/CalendarDatePickerController");
	}
}
