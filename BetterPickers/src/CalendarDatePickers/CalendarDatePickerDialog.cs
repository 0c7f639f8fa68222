/*
 * Lets managed code drive a Java calendar date picker dialog through JNI, and lets Java call back
 * into managed code. Managed calls resolve the Java class and method IDs once, pack the arguments
 * into a JValue array and invoke the Java method. The n_ methods run the other way: they wrap the
 * raw handles Java passes and call the managed virtual member, so overrides take effect. The
 * DateSet event is built on SetOnDateSetListener. It installs one shared implementor as the Java
 * listener and hands each onDateSet call to the attached handlers. The nested invokers wrap Java
 * objects that implement the listener interfaces.
 */
using System;
using Android.Runtime;

namespace BetterPickers.CalendarDatePickers
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.zennovia.betterpickers.calendardatepicker']/class[@name='CalendarDatePickerDialog']"
	[global::Android.Runtime.Register ("com/zennovia/betterpickers/calendardatepicker/CalendarDatePickerDialog", DoNotGenerateAcw=true)]
	public class CalendarDatePickerDialog : global::Android.Support.V4.App.DialogFragment {
		/// <summary>
		/// Cached JNI class reference, filled by JNIEnv.FindClass on the first read of class_ref
		/// and reused afterwards; new hides the same-named field of the base wrapper.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/zennovia/betterpickers/calendardatepicker/CalendarDatePickerDialog", ref java_class_handle);
			}
		}

		/// <summary>
		/// Together with ThresholdType, decides in SetOnDateSetListener and Show whether the Java
		/// call may dispatch virtually or must target this class's own implementation.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Only an instance whose runtime type is exactly this class matches; any managed subclass
		/// fails the equality test and takes the nonvirtual path.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (CalendarDatePickerDialog); }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java instance; transfer says whether the wrapper
		/// takes over the given JNI reference.
		/// </summary>
		protected CalendarDatePickerDialog (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Method ID of the static newInstance; zero means not yet resolved, so the first call
		/// looks it up and later calls reuse it.
		/// </summary>
		static IntPtr id_newInstance_Lcom_zennovia_betterpickers_calendardatepicker_CalendarDatePickerDialog_OnDateSetListener_III;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.zennovia.betterpickers.calendardatepicker']/class[@name='CalendarDatePickerDialog']/method[@name='newInstance' and count(parameter)=4 and parameter[1][@type='com.zennovia.betterpickers.calendardatepicker.CalendarDatePickerDialog.OnDateSetListener'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register ("newInstance", "(Lcom/zennovia/betterpickers/calendardatepicker/CalendarDatePickerDialog$OnDateSetListener;III)Lcom/zennovia/betterpickers/calendardatepicker/CalendarDatePickerDialog;", "")]
		public static unsafe global::BetterPickers.CalendarDatePickers.CalendarDatePickerDialog NewInstance (global::BetterPickers.CalendarDatePickers.CalendarDatePickerDialog.IOnDateSetListener callBack, int year, int monthOfYear, int dayOfMonth)
		{
			if (id_newInstance_Lcom_zennovia_betterpickers_calendardatepicker_CalendarDatePickerDialog_OnDateSetListener_III == IntPtr.Zero)
				id_newInstance_Lcom_zennovia_betterpickers_calendardatepicker_CalendarDatePickerDialog_OnDateSetListener_III = JNIEnv.GetStaticMethodID (class_ref, "newInstance", "(Lcom/zennovia/betterpickers/calendardatepicker/CalendarDatePickerDialog$OnDateSetListener;III)Lcom/zennovia/betterpickers/calendardatepicker/CalendarDatePickerDialog;");
			// Arguments follow the JNI signature order, listener first and then three ints; the
			// stack-allocated array lives only for this call.
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (callBack);
			__args [1] = new JValue (year);
			__args [2] = new JValue (monthOfYear);
			__args [3] = new JValue (dayOfMonth);
			// TransferLocalRef hands the local reference returned by the call to the new wrapper,
			// which then owns releasing it.
			return global::Java.Lang.Object.GetObject<global::BetterPickers.CalendarDatePickers.CalendarDatePickerDialog> (JNIEnv.CallStaticObjectMethod (class_ref, id_newInstance_Lcom_zennovia_betterpickers_calendardatepicker_CalendarDatePickerDialog_OnDateSetListener_III, __args), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Holds the delegate that lets Java reach the managed SetOnDateSetListener; the static
		/// field keeps it reachable while Java may still call it.
		/// </summary>
		static Delegate cb_setOnDateSetListener_Lcom_zennovia_betterpickers_calendardatepicker_CalendarDatePickerDialog_OnDateSetListener_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute of SetOnDateSetListener, so the runtime can bind Java's
		/// method to a managed override; the delegate is created on the first request only.
		/// </summary>
		static Delegate GetSetOnDateSetListener_Lcom_zennovia_betterpickers_calendardatepicker_CalendarDatePickerDialog_OnDateSetListener_Handler ()
		{
			if (cb_setOnDateSetListener_Lcom_zennovia_betterpickers_calendardatepicker_CalendarDatePickerDialog_OnDateSetListener_ == null)
				cb_setOnDateSetListener_Lcom_zennovia_betterpickers_calendardatepicker_CalendarDatePickerDialog_OnDateSetListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnDateSetListener_Lcom_zennovia_betterpickers_calendardatepicker_CalendarDatePickerDialog_OnDateSetListener_);
			return cb_setOnDateSetListener_Lcom_zennovia_betterpickers_calendardatepicker_CalendarDatePickerDialog_OnDateSetListener_;
		}

		/// <summary>
		/// Runs when Java calls setOnDateSetListener on an object with a managed override: it
		/// rebuilds wrappers for the receiver and the listener, then makes a virtual managed call
		/// so the override runs.
		/// </summary>
		static void n_SetOnDateSetListener_Lcom_zennovia_betterpickers_calendardatepicker_CalendarDatePickerDialog_OnDateSetListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			// DoNotTransfer, because these references belong to the Java caller and the wrappers
			// must not release them.
			global::BetterPickers.CalendarDatePickers.CalendarDatePickerDialog __this = global::Java.Lang.Object.GetObject<global::BetterPickers.CalendarDatePickers.CalendarDatePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::BetterPickers.CalendarDatePickers.CalendarDatePickerDialog.IOnDateSetListener listener = global::Java.Lang.Object.GetObject<global::BetterPickers.CalendarDatePickers.CalendarDatePickerDialog.IOnDateSetListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.SetOnDateSetListener (listener);
		}
#pragma warning restore 0169

		static IntPtr id_setOnDateSetListener_Lcom_zennovia_betterpickers_calendardatepicker_CalendarDatePickerDialog_OnDateSetListener_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.zennovia.betterpickers.calendardatepicker']/class[@name='CalendarDatePickerDialog']/method[@name='setOnDateSetListener' and count(parameter)=1 and parameter[1][@type='com.zennovia.betterpickers.calendardatepicker.CalendarDatePickerDialog.OnDateSetListener']]"
		[Register ("setOnDateSetListener", "(Lcom/zennovia/betterpickers/calendardatepicker/CalendarDatePickerDialog$OnDateSetListener;)V", "GetSetOnDateSetListener_Lcom_zennovia_betterpickers_calendardatepicker_CalendarDatePickerDialog_OnDateSetListener_Handler")]
		public virtual unsafe void SetOnDateSetListener (global::BetterPickers.CalendarDatePickers.CalendarDatePickerDialog.IOnDateSetListener listener)
		{
			if (id_setOnDateSetListener_Lcom_zennovia_betterpickers_calendardatepicker_CalendarDatePickerDialog_OnDateSetListener_ == IntPtr.Zero)
				id_setOnDateSetListener_Lcom_zennovia_betterpickers_calendardatepicker_CalendarDatePickerDialog_OnDateSetListener_ = JNIEnv.GetMethodID (class_ref, "setOnDateSetListener", "(Lcom/zennovia/betterpickers/calendardatepicker/CalendarDatePickerDialog$OnDateSetListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (listener);
			// If a managed subclass overrides this method and calls the base, a virtual JNI call
			// would land on the subclass's Java override and loop back into managed code.
			// Subclasses therefore call this class's implementation nonvirtually, and on that path
			// the method ID is looked up again on every call.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setOnDateSetListener_Lcom_zennovia_betterpickers_calendardatepicker_CalendarDatePickerDialog_OnDateSetListener_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOnDateSetListener", "(Lcom/zennovia/betterpickers/calendardatepicker/CalendarDatePickerDialog$OnDateSetListener;)V"), __args);
		}

		static Delegate cb_show_Landroid_support_v4_app_FragmentManager_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetShow_Landroid_support_v4_app_FragmentManager_Ljava_lang_String_Handler ()
		{
			if (cb_show_Landroid_support_v4_app_FragmentManager_Ljava_lang_String_ == null)
				cb_show_Landroid_support_v4_app_FragmentManager_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_Show_Landroid_support_v4_app_FragmentManager_Ljava_lang_String_);
			return cb_show_Landroid_support_v4_app_FragmentManager_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed path for show: wraps the manager, converts the tag to a .NET string and
		/// calls the managed Show, so an override runs.
		/// </summary>
		static void n_Show_Landroid_support_v4_app_FragmentManager_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_manager, IntPtr native_tag)
		{
			global::BetterPickers.CalendarDatePickers.CalendarDatePickerDialog __this = global::Java.Lang.Object.GetObject<global::BetterPickers.CalendarDatePickers.CalendarDatePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Support.V4.App.FragmentManager manager = global::Java.Lang.Object.GetObject<global::Android.Support.V4.App.FragmentManager> (native_manager, JniHandleOwnership.DoNotTransfer);
			string tag = JNIEnv.GetString (native_tag, JniHandleOwnership.DoNotTransfer);
			__this.Show (manager, tag);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for show; it is looked up on this class, and JNI finds the method inherited
		/// from DialogFragment there.
		/// </summary>
		static IntPtr id_show_Landroid_support_v4_app_FragmentManager_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='android.support.v4.app']/class[@name='DialogFragment']/method[@name='show' and count(parameter)=2 and parameter[1][@type='android.support.v4.app.FragmentManager'] and parameter[2][@type='java.lang.String']]"
		[Register ("show", "(Landroid/support/v4/app/FragmentManager;Ljava/lang/String;)V", "GetShow_Landroid_support_v4_app_FragmentManager_Ljava_lang_String_Handler")]
		public override unsafe void Show (global::Android.Support.V4.App.FragmentManager manager, string tag)
		{
			if (id_show_Landroid_support_v4_app_FragmentManager_Ljava_lang_String_ == IntPtr.Zero)
				id_show_Landroid_support_v4_app_FragmentManager_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "show", "(Landroid/support/v4/app/FragmentManager;Ljava/lang/String;)V");
			// The Java method needs a Java string, so the tag becomes a local reference before the
			// call.
			IntPtr native_tag = JNIEnv.NewString (tag);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (manager);
				__args [1] = new JValue (native_tag);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_show_Landroid_support_v4_app_FragmentManager_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "show", "(Landroid/support/v4/app/FragmentManager;Ljava/lang/String;)V"), __args);
			} finally {
				// Frees the string's local reference even if the Java call throws, so repeated
				// calls do not accumulate local references.
				JNIEnv.DeleteLocalRef (native_tag);
			}
		}

		/// <summary>
		/// Weak reference to the single implementor installed by DateSet and shared by add and
		/// remove; being weak, it does not by itself keep the implementor alive.
		/// </summary>
		WeakReference weak_implementor_SetOnDateSetListener;

		/// <summary>
		/// The event and SetOnDateSetListener share one Java listener slot. Calling
		/// SetOnDateSetListener directly replaces the implementor that the event installed.
		/// </summary>
		public event EventHandler<DateSetEventArgs> DateSet {
			// The helper reuses the implementor held in the weak reference or creates a new one
			// through __CreateIOnDateSetListenerImplementor and registers it with
			// SetOnDateSetListener. The handler is then combined into that implementor's Handler.
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::BetterPickers.CalendarDatePickers.CalendarDatePickerDialog.IOnDateSetListener, global::BetterPickers.CalendarDatePickers.CalendarDatePickerDialog.IOnDateSetListenerImplementor>(
						ref weak_implementor_SetOnDateSetListener,
						__CreateIOnDateSetListenerImplementor,
						SetOnDateSetListener,
						__h => __h.Handler += value);
			}
			// After the handler is removed, __IsEmpty tells the helper whether any handlers
			// remain; when none do, the Java listener is set to null.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::BetterPickers.CalendarDatePickers.CalendarDatePickerDialog.IOnDateSetListener, global::BetterPickers.CalendarDatePickers.CalendarDatePickerDialog.IOnDateSetListenerImplementor>(
						ref weak_implementor_SetOnDateSetListener,
						global::BetterPickers.CalendarDatePickers.CalendarDatePickerDialog.IOnDateSetListenerImplementor.__IsEmpty,
						__v => SetOnDateSetListener (null),
						__h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Passes this dialog as the sender, so handlers receive the dialog itself rather than the
		/// p0 argument Java supplies.
		/// </summary>
		IOnDateSetListenerImplementor __CreateIOnDateSetListenerImplementor ()
		{
			return new IOnDateSetListenerImplementor (this);
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.zennovia.betterpickers.calendardatepicker']/interface[@name='CalendarDatePickerDialog.OnDateSetListener']"
		[Register ("com/zennovia/betterpickers/calendardatepicker/CalendarDatePickerDialog$OnDateSetListener", "", "BetterPickers.CalendarDatePickers.CalendarDatePickerDialog/IOnDateSetListenerInvoker")]
		public interface IOnDateSetListener : IJavaObject {

			/// <summary>
			/// The third Register argument names the handler method and the invoker type that holds
			/// it, so Java's onDateSet can be routed into a managed implementation.
			/// </summary>
			[Register ("onDateSet", "(Lcom/zennovia/betterpickers/calendardatepicker/CalendarDatePickerDialog;III)V", "GetOnDateSet_Lcom_zennovia_betterpickers_calendardatepicker_CalendarDatePickerDialog_IIIHandler:BetterPickers.CalendarDatePickers.CalendarDatePickerDialog/IOnDateSetListenerInvoker, BetterPickers")]
			void OnDateSet (global::BetterPickers.CalendarDatePickers.CalendarDatePickerDialog p0, int p1, int p2, int p3);
		}

		/// <summary>
		/// Wraps a Java object that implements OnDateSetListener so managed code can call it; it
		/// maps onto the existing Java interface instead of defining a Java class of its own.
		/// </summary>
		[global::Android.Runtime.Register ("com/zennovia/betterpickers/calendardatepicker/CalendarDatePickerDialog$OnDateSetListener", DoNotGenerateAcw=true)]
		internal class IOnDateSetListenerInvoker : global::Java.Lang.Object, IOnDateSetListener {

			/// <summary>
			/// The interface class, resolved once when the type initializes; only Validate uses it.
			/// </summary>
			static IntPtr java_class_ref = JNIEnv.FindClass ("com/zennovia/betterpickers/calendardatepicker/CalendarDatePickerDialog$OnDateSetListener");
			/// <summary>
			/// Global reference to the wrapped object's concrete class, kept per instance; method
			/// IDs are resolved against the class that actually implements the interface.
			/// </summary>
			IntPtr class_ref;

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (IOnDateSetListenerInvoker); }
			}

			/// <summary>
			/// Runs before the base constructor stores the handle, so an object of the wrong kind
			/// is rejected at once with both class names in the message.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
								JNIEnv.GetClassNameFromInstance (handle), "com.zennovia.betterpickers.calendardatepicker.CalendarDatePickerDialog.OnDateSetListener"));
				return handle;
			}

			public IOnDateSetListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass returns a local reference. It is promoted to a global reference
				// that outlives this JNI frame, and the local copy is freed.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			static Delegate cb_onDateSet_Lcom_zennovia_betterpickers_calendardatepicker_CalendarDatePickerDialog_III;
#pragma warning disable 0169
			static Delegate GetOnDateSet_Lcom_zennovia_betterpickers_calendardatepicker_CalendarDatePickerDialog_IIIHandler ()
			{
				if (cb_onDateSet_Lcom_zennovia_betterpickers_calendardatepicker_CalendarDatePickerDialog_III == null)
					cb_onDateSet_Lcom_zennovia_betterpickers_calendardatepicker_CalendarDatePickerDialog_III = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, int, int>) n_OnDateSet_Lcom_zennovia_betterpickers_calendardatepicker_CalendarDatePickerDialog_III);
				return cb_onDateSet_Lcom_zennovia_betterpickers_calendardatepicker_CalendarDatePickerDialog_III;
			}

			/// <summary>
			/// Java-to-managed path for a managed listener: wraps the receiver and the dialog
			/// without taking ownership and forwards the three ints unchanged.
			/// </summary>
			static void n_OnDateSet_Lcom_zennovia_betterpickers_calendardatepicker_CalendarDatePickerDialog_III (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2, int p3)
			{
				IOnDateSetListener __this = global::Java.Lang.Object.GetObject<IOnDateSetListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::BetterPickers.CalendarDatePickers.CalendarDatePickerDialog p0 = global::Java.Lang.Object.GetObject<global::BetterPickers.CalendarDatePickers.CalendarDatePickerDialog> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnDateSet (p0, p1, p2, p3);
			}
#pragma warning restore 0169

			/// <summary>
			/// An instance field rather than a static one, because class_ref can differ from one
			/// invoker to the next.
			/// </summary>
			IntPtr id_onDateSet_Lcom_zennovia_betterpickers_calendardatepicker_CalendarDatePickerDialog_III;
			/// <summary>
			/// A plain virtual JNI call, so the Java object's own onDateSet receives the four
			/// arguments.
			/// </summary>
			public unsafe void OnDateSet (global::BetterPickers.CalendarDatePickers.CalendarDatePickerDialog p0, int p1, int p2, int p3)
			{
				if (id_onDateSet_Lcom_zennovia_betterpickers_calendardatepicker_CalendarDatePickerDialog_III == IntPtr.Zero)
					id_onDateSet_Lcom_zennovia_betterpickers_calendardatepicker_CalendarDatePickerDialog_III = JNIEnv.GetMethodID (class_ref, "onDateSet", "(Lcom/zennovia/betterpickers/calendardatepicker/CalendarDatePickerDialog;III)V");
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				__args [3] = new JValue (p3);
				JNIEnv.CallVoidMethod (Handle, id_onDateSet_Lcom_zennovia_betterpickers_calendardatepicker_CalendarDatePickerDialog_III, __args);
			}
		}

		/// <summary>
		/// P1, P2 and P3 are the year, the month (0-11, as in Java) and the day.
		/// </summary>
		public class DateSetEventArgs : global::System.EventArgs {
			/// <summary>
			/// Stores the three ints exactly as onDateSet delivers them, with no range check or
			/// conversion.
			/// </summary>
			public DateSetEventArgs (int p1, int p2, int p3)
			{
				this.p1 = p1;
				this.p2 = p2;
				this.p3 = p3;
			}

			int p1;
			public int P1 {
				get { return p1; }
			}

			int p2;
			public int P2 {
				get { return p2; }
			}

			int p3;
			public int P3 {
				get { return p3; }
			}
		}

		/// <summary>
		/// Names the Java peer class created for this implementor; calls to onDateSet on that peer
		/// come into the managed OnDateSet below.
		/// </summary>
		[global::Android.Runtime.Register ("mono/com/zennovia/betterpickers/calendardatepicker/CalendarDatePickerDialog_OnDateSetListenerImplementor")]
		internal sealed class IOnDateSetListenerImplementor : global::Java.Lang.Object, IOnDateSetListener {
			/// <summary>
			/// The object given to handlers as the sender; __CreateIOnDateSetListenerImplementor
			/// sets it to the dialog that owns the event.
			/// </summary>
			object sender;

			/// <summary>
			/// The Java object is created in two steps around the base constructor.
			/// StartCreateInstance yields a local reference that the wrapper takes over, and
			/// FinishCreateInstance completes construction with the no-argument constructor once
			/// Handle is set.
			/// </summary>
			public IOnDateSetListenerImplementor (object sender)
				: base (
					JNIEnv.StartCreateInstance ("mono/com/zennovia/betterpickers/calendardatepicker/CalendarDatePickerDialog_OnDateSetListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				JNIEnv.FinishCreateInstance (Handle, "()V");
				this.sender = sender;
			}

#pragma warning disable 0649
			/// <summary>
			/// Multicast delegate that DateSet adds to and removes from; it is null again once
			/// every handler has been removed.
			/// </summary>
			public EventHandler<DateSetEventArgs> Handler;
#pragma warning restore 0649

			public void OnDateSet (global::BetterPickers.CalendarDatePickers.CalendarDatePickerDialog p0, int p1, int p2, int p3)
			{
				// Reads the field once, so a handler removed on another thread between the check
				// and the call cannot cause a null invocation.
				var __h = Handler;
				if (__h != null)
					__h (sender, new DateSetEventArgs (p1, p2, p3));
			}

			/// <summary>
			/// Checked by DateSet's remove to decide whether the Java listener should be cleared.
			/// </summary>
			internal static bool __IsEmpty (IOnDateSetListenerImplementor value)
			{
				return value.Handler == null;
			}
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.zennovia.betterpickers.calendardatepicker']/interface[@name='CalendarDatePickerDialog.OnDateChangedListener']"
		[Register ("com/zennovia/betterpickers/calendardatepicker/CalendarDatePickerDialog$OnDateChangedListener", "", "BetterPickers.CalendarDatePickers.CalendarDatePickerDialog/IOnDateChangedListenerInvoker")]
		public interface IOnDateChangedListener : IJavaObject {

			[Register ("onDateChanged", "()V", "GetOnDateChangedHandler:BetterPickers.CalendarDatePickers.CalendarDatePickerDialog/IOnDateChangedListenerInvoker, BetterPickers")]
			void OnDateChanged ();
		}

		/// <summary>
		/// Follows the same scheme as IOnDateSetListenerInvoker: it validates the handle, keeps a
		/// global reference to the concrete class and resolves the method ID lazily.
		/// </summary>
		[global::Android.Runtime.Register ("com/zennovia/betterpickers/calendardatepicker/CalendarDatePickerDialog$OnDateChangedListener", DoNotGenerateAcw=true)]
		internal class IOnDateChangedListenerInvoker : global::Java.Lang.Object, IOnDateChangedListener {

			static IntPtr java_class_ref = JNIEnv.FindClass ("com/zennovia/betterpickers/calendardatepicker/CalendarDatePickerDialog$OnDateChangedListener");
			IntPtr class_ref;

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (IOnDateChangedListenerInvoker); }
			}

			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
								JNIEnv.GetClassNameFromInstance (handle), "com.zennovia.betterpickers.calendardatepicker.CalendarDatePickerDialog.OnDateChangedListener"));
				return handle;
			}

			public IOnDateChangedListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			static Delegate cb_onDateChanged;
#pragma warning disable 0169
			static Delegate GetOnDateChangedHandler ()
			{
				if (cb_onDateChanged == null)
					cb_onDateChanged = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnDateChanged);
				return cb_onDateChanged;
			}

			/// <summary>
			/// Called from Java on a managed listener; wraps the receiver without taking ownership
			/// and invokes its OnDateChanged.
			/// </summary>
			static void n_OnDateChanged (IntPtr jnienv, IntPtr native__this)
			{
				IOnDateChangedListener __this = global::Java.Lang.Object.GetObject<IOnDateChangedListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnDateChanged ();
			}
#pragma warning restore 0169

			IntPtr id_onDateChanged;
			/// <summary>
			/// onDateChanged takes no arguments, so no argument array is built.
			/// </summary>
			public unsafe void OnDateChanged ()
			{
				if (id_onDateChanged == IntPtr.Zero)
					id_onDateChanged = JNIEnv.GetMethodID (class_ref, "onDateChanged", "()V");
				JNIEnv.CallVoidMethod (Handle, id_onDateChanged);
			}
		}
	}
}
