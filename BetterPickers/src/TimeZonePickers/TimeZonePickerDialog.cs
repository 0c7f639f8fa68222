/*
 * Exposes a Java dialog fragment to C# through JNI. It lets managed code create the fragment, call
 * its onTimeZoneSet and setOnTimeZoneSetListener methods, and receive Java's calls to them in
 * overridable managed methods. Every outgoing call looks up its Java method ID once and caches it
 * in a static field. The call is virtual when the object is exactly this type, and non-virtual on
 * ThresholdClass otherwise. The TimeZoneSet event hides the listener interface behind a weakly
 * referenced implementor object that is registered as the Java listener. The nested invoker adapts
 * any Java object implementing the listener interface to the managed interface.
 */
using System;
using Android.Runtime;

namespace BetterPickers.TimeZonePickers
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.zennovia.betterpickers.timezonepicker']/class[@name='TimeZonePickerDialog']"
	[global::Android.Runtime.Register ("com/zennovia/betterpickers/timezonepicker/TimeZonePickerDialog", DoNotGenerateAcw=true)]
	public class TimeZonePickerDialog : global::Android.Support.V4.App.DialogFragment, global::BetterPickers.TimeZonePickers.TimeZonePickerView.IOnTimeZoneSetListener {
		/// <summary>
		/// String constants mirrored from the Java class. Being const, their values are compiled
		/// into each caller rather than read at run time.
		/// </summary>
		[Register ("BUNDLE_START_TIME_MILLIS")]
		public const string BundleStartTimeMillis = "bundle_event_start_time";

		[Register ("BUNDLE_TIME_ZONE")]
		public const string BundleTimeZone = "bundle_event_time_zone";
		/// <summary>
		/// Cache that FindClass fills through the ref argument, so the Java class is looked up once
		/// and later reads of class_ref reuse it.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/zennovia/betterpickers/timezonepicker/TimeZonePickerDialog", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType drive the virtual or non-virtual choice in each method
		/// below.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (TimeZonePickerDialog); }
		}

		/// <summary>
		/// Used when the runtime wraps a Java object that already exists. The transfer argument
		/// says whether this wrapper takes over the JNI reference.
		/// </summary>
		protected TimeZonePickerDialog (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.zennovia.betterpickers.timezonepicker']/class[@name='TimeZonePickerDialog']/constructor[@name='TimeZonePickerDialog' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public TimeZonePickerDialog () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already set when a Java object created this wrapper, so a second Java
			// instance must not be made.
			if (Handle != IntPtr.Zero)
				return;

			// For a managed subclass, the Java instance is created from the subclass's own Java
			// type, so Java calls can reach the subclass's overrides.
			if (GetType () != typeof (TimeZonePickerDialog)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			// The constructor ID is fetched once and reused for every later instance of this exact
			// type.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		static IntPtr id_onTimeZoneSet_Lcom_zennovia_betterpickers_timezonepicker_TimeZoneInfo_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.zennovia.betterpickers.timezonepicker']/class[@name='TimeZonePickerDialog']/method[@name='onTimeZoneSet' and count(parameter)=1 and parameter[1][@type='com.zennovia.betterpickers.timezonepicker.TimeZoneInfo']]"
		[Register ("onTimeZoneSet", "(Lcom/zennovia/betterpickers/timezonepicker/TimeZoneInfo;)V", "GetOnTimeZoneSet_Lcom_zennovia_betterpickers_timezonepicker_TimeZoneInfo_Handler")]
		public virtual unsafe void OnTimeZoneSet (global::BetterPickers.TimeZonePickers.TimeZoneInfo tzi)
		{
			if (id_onTimeZoneSet_Lcom_zennovia_betterpickers_timezonepicker_TimeZoneInfo_ == IntPtr.Zero)
				id_onTimeZoneSet_Lcom_zennovia_betterpickers_timezonepicker_TimeZoneInfo_ = JNIEnv.GetMethodID (class_ref, "onTimeZoneSet", "(Lcom/zennovia/betterpickers/timezonepicker/TimeZoneInfo;)V");

			// One JValue on the stack holds the single argument. A null tzi is passed to Java as a
			// null reference.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (tzi);
			// For this exact type the call is virtual. A managed subclass gets a non-virtual call
			// to the Java base implementation, so an override that calls base does not re-enter
			// itself. That branch looks up its method ID on every call instead of caching it.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_onTimeZoneSet_Lcom_zennovia_betterpickers_timezonepicker_TimeZoneInfo_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onTimeZoneSet", "(Lcom/zennovia/betterpickers/timezonepicker/TimeZoneInfo;)V"), __args);
		}

		static Delegate cb_onTimeZoneSet_Lcom_zennovia_betterpickers_timezonepicker_TimeZoneInfo_;
#pragma warning disable 0169
		/// <summary>
		/// Supplies the delegate the runtime registers as the native body of onTimeZoneSet. It is
		/// created on first request and reused after that.
		/// </summary>
		static Delegate GetOnTimeZoneSet_Lcom_zennovia_betterpickers_timezonepicker_TimeZoneInfo_Handler ()
		{
			if (cb_onTimeZoneSet_Lcom_zennovia_betterpickers_timezonepicker_TimeZoneInfo_ == null)
				cb_onTimeZoneSet_Lcom_zennovia_betterpickers_timezonepicker_TimeZoneInfo_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnTimeZoneSet_Lcom_zennovia_betterpickers_timezonepicker_TimeZoneInfo_);
			return cb_onTimeZoneSet_Lcom_zennovia_betterpickers_timezonepicker_TimeZoneInfo_;
		}

		/// <summary>
		/// Entry point when Java calls onTimeZoneSet. Both handles are wrapped without taking
		/// ownership, because Java still owns them. The virtual managed method then runs, so a
		/// subclass override receives the call.
		/// </summary>
		static void n_OnTimeZoneSet_Lcom_zennovia_betterpickers_timezonepicker_TimeZoneInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_tzi)
		{
			global::BetterPickers.TimeZonePickers.TimeZonePickerDialog __this = global::Java.Lang.Object.GetObject<global::BetterPickers.TimeZonePickers.TimeZonePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::BetterPickers.TimeZonePickers.TimeZoneInfo tzi = global::Java.Lang.Object.GetObject<global::BetterPickers.TimeZonePickers.TimeZoneInfo> (native_tzi, JniHandleOwnership.DoNotTransfer);
			__this.OnTimeZoneSet (tzi);
		}
#pragma warning restore 0169

		static IntPtr id_setOnTimeZoneSetListener_Lcom_zennovia_betterpickers_timezonepicker_TimeZonePickerDialog_OnTimeZoneSetListener_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.zennovia.betterpickers.timezonepicker']/class[@name='TimeZonePickerDialog']/method[@name='setOnTimeZoneSetListener' and count(parameter)=1 and parameter[1][@type='com.zennovia.betterpickers.timezonepicker.TimeZonePickerDialog.OnTimeZoneSetListener']]"
		[Register ("setOnTimeZoneSetListener", "(Lcom/zennovia/betterpickers/timezonepicker/TimeZonePickerDialog$OnTimeZoneSetListener;)V", "GetSetOnTimeZoneSetListener_Lcom_zennovia_betterpickers_timezonepicker_TimeZonePickerDialog_OnTimeZoneSetListener_Handler")]
		public virtual unsafe void SetOnTimeZoneSetListener (global::BetterPickers.TimeZonePickers.TimeZonePickerDialog.IOnTimeZoneSetListener listener)
		{
			// The method ID is looked up and cached the same way as in OnTimeZoneSet.
			if (id_setOnTimeZoneSetListener_Lcom_zennovia_betterpickers_timezonepicker_TimeZonePickerDialog_OnTimeZoneSetListener_ == IntPtr.Zero)
				id_setOnTimeZoneSetListener_Lcom_zennovia_betterpickers_timezonepicker_TimeZonePickerDialog_OnTimeZoneSetListener_ = JNIEnv.GetMethodID (class_ref, "setOnTimeZoneSetListener", "(Lcom/zennovia/betterpickers/timezonepicker/TimeZonePickerDialog$OnTimeZoneSetListener;)V");

			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (listener);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setOnTimeZoneSetListener_Lcom_zennovia_betterpickers_timezonepicker_TimeZonePickerDialog_OnTimeZoneSetListener_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOnTimeZoneSetListener", "(Lcom/zennovia/betterpickers/timezonepicker/TimeZonePickerDialog$OnTimeZoneSetListener;)V"), __args);
		}

		static Delegate cb_setOnTimeZoneSetListener_Lcom_zennovia_betterpickers_timezonepicker_TimeZonePickerDialog_OnTimeZoneSetListener_;
#pragma warning disable 0169
		static Delegate GetSetOnTimeZoneSetListener_Lcom_zennovia_betterpickers_timezonepicker_TimeZonePickerDialog_OnTimeZoneSetListener_Handler ()
		{
			if (cb_setOnTimeZoneSetListener_Lcom_zennovia_betterpickers_timezonepicker_TimeZonePickerDialog_OnTimeZoneSetListener_ == null)
				cb_setOnTimeZoneSetListener_Lcom_zennovia_betterpickers_timezonepicker_TimeZonePickerDialog_OnTimeZoneSetListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnTimeZoneSetListener_Lcom_zennovia_betterpickers_timezonepicker_TimeZonePickerDialog_OnTimeZoneSetListener_);
			return cb_setOnTimeZoneSetListener_Lcom_zennovia_betterpickers_timezonepicker_TimeZonePickerDialog_OnTimeZoneSetListener_;
		}

		/// <summary>
		/// Java-side entry for setOnTimeZoneSetListener. It turns the listener handle into the
		/// managed interface and dispatches virtually, as for onTimeZoneSet.
		/// </summary>
		static void n_SetOnTimeZoneSetListener_Lcom_zennovia_betterpickers_timezonepicker_TimeZonePickerDialog_OnTimeZoneSetListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			global::BetterPickers.TimeZonePickers.TimeZonePickerDialog __this = global::Java.Lang.Object.GetObject<global::BetterPickers.TimeZonePickers.TimeZonePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::BetterPickers.TimeZonePickers.TimeZonePickerDialog.IOnTimeZoneSetListener listener = global::Java.Lang.Object.GetObject<global::BetterPickers.TimeZonePickers.TimeZonePickerDialog.IOnTimeZoneSetListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.SetOnTimeZoneSetListener (listener);
		}
#pragma warning restore 0169

		/// <summary>
		/// Weak reference to the implementor currently installed as the Java listener. Later adds
		/// reuse that implementor while it is alive, and it does not keep the implementor alive by
		/// itself.
		/// </summary>
		WeakReference weak_implementor_SetOnTimeZoneSetListener;
		public event EventHandler<TimeZoneSetEventArgs> TimeZoneSet {
			// Makes or reuses the implementor through __CreateIOnTimeZoneSetListenerImplementor,
			// passes it to SetOnTimeZoneSetListener, then adds the handler to its Handler
			// delegate.
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::BetterPickers.TimeZonePickers.TimeZonePickerDialog.IOnTimeZoneSetListener, global::BetterPickers.TimeZonePickers.TimeZonePickerDialog.IOnTimeZoneSetListenerImplementor>(
						ref weak_implementor_SetOnTimeZoneSetListener,
						__CreateIOnTimeZoneSetListenerImplementor,
						SetOnTimeZoneSetListener,
						__h => __h.Handler += value);
			}
			// Removes the handler from the implementor. Once __IsEmpty reports no handlers left,
			// the Java listener is cleared by passing null.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::BetterPickers.TimeZonePickers.TimeZonePickerDialog.IOnTimeZoneSetListener, global::BetterPickers.TimeZonePickers.TimeZonePickerDialog.IOnTimeZoneSetListenerImplementor>(
						ref weak_implementor_SetOnTimeZoneSetListener,
						global::BetterPickers.TimeZonePickers.TimeZonePickerDialog.IOnTimeZoneSetListenerImplementor.__IsEmpty,
						__v => SetOnTimeZoneSetListener (null),
						__h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// The dialog itself becomes the sender that event handlers receive.
		/// </summary>
		IOnTimeZoneSetListenerImplementor __CreateIOnTimeZoneSetListenerImplementor ()
		{
			return new IOnTimeZoneSetListenerImplementor (this);
		}

		/// <java-name>com/zennovia/betterpickers/timezonepicker/TimeZonePickerDialog$OnTimeZoneSetListener</java-name>
		[Register ("com/zennovia/betterpickers/timezonepicker/TimeZonePickerDialog$OnTimeZoneSetListener", "", "BetterPickers.TimeZonePickers.TimeZonePickerDialog/IOnTimeZoneSetListenerInvoker")]
		public interface IOnTimeZoneSetListener : IJavaObject {

			[global::Android.Runtime.Register ("onTimeZoneSet", "(Lcom/zennovia/betterpickers/timezonepicker/TimeZoneInfo;)V", "GetOnTimeZoneSet_Lcom_zennovia_betterpickers_timezonepicker_TimeZoneInfo_Handler:BetterPickers.TimeZonePickers.TimeZonePickerDialog/IOnTimeZoneSetListenerInvoker, BetterPickers")]
			void OnTimeZoneSet (global::BetterPickers.TimeZonePickers.TimeZoneInfo tzi);

		}

		/// <summary>
		/// Wraps a Java object that implements the listener interface but has no managed class of
		/// its own, so managed code can call it through IOnTimeZoneSetListener.
		/// </summary>
		[global::Android.Runtime.Register ("com/zennovia/betterpickers/timezonepicker/TimeZonePickerDialog$OnTimeZoneSetListener", DoNotGenerateAcw=true)]
		internal class IOnTimeZoneSetListenerInvoker : global::Java.Lang.Object, IOnTimeZoneSetListener {
			/// <summary>
			/// Static reference to the interface's Java class, used only by Validate for the
			/// instance check.
			/// </summary>
			static IntPtr java_class_ref = JNIEnv.FindClass ("com/zennovia/betterpickers/timezonepicker/TimeZonePickerDialog$OnTimeZoneSetListener");

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (IOnTimeZoneSetListenerInvoker); }
			}

			/// <summary>
			/// Global reference to the wrapped object's own runtime class. Method IDs are resolved
			/// against it, and Dispose releases it.
			/// </summary>
			IntPtr class_ref;

			public static IOnTimeZoneSetListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IOnTimeZoneSetListener> (handle, transfer);
			}

			/// <summary>
			/// Runs before the base constructor stores the handle. A Java object that does not
			/// implement the interface is rejected with InvalidCastException instead of being
			/// wrapped.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
								JNIEnv.GetClassNameFromInstance (handle), "com.zennovia.betterpickers.timezonepicker.TimeZonePickerDialog.OnTimeZoneSetListener"));
				return handle;
			}

			/// <summary>
			/// Zeroing class_ref after deleting it makes a repeated Dispose skip the delete instead
			/// of freeing the global reference twice.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// The object's class arrives as a local reference. It is promoted to a global
			/// reference so it outlives the current JNI frame, and the local one is then freed.
			/// </summary>
			public IOnTimeZoneSetListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			static Delegate cb_onTimeZoneSet_Lcom_zennovia_betterpickers_timezonepicker_TimeZoneInfo_;
#pragma warning disable 0169
			static Delegate GetOnTimeZoneSet_Lcom_zennovia_betterpickers_timezonepicker_TimeZoneInfo_Handler ()
			{
				if (cb_onTimeZoneSet_Lcom_zennovia_betterpickers_timezonepicker_TimeZoneInfo_ == null)
					cb_onTimeZoneSet_Lcom_zennovia_betterpickers_timezonepicker_TimeZoneInfo_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnTimeZoneSet_Lcom_zennovia_betterpickers_timezonepicker_TimeZoneInfo_);
				return cb_onTimeZoneSet_Lcom_zennovia_betterpickers_timezonepicker_TimeZoneInfo_;
			}

			static void n_OnTimeZoneSet_Lcom_zennovia_betterpickers_timezonepicker_TimeZoneInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_tzi)
			{
				global::BetterPickers.TimeZonePickers.TimeZonePickerDialog.IOnTimeZoneSetListener __this = global::Java.Lang.Object.GetObject<global::BetterPickers.TimeZonePickers.TimeZonePickerDialog.IOnTimeZoneSetListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::BetterPickers.TimeZonePickers.TimeZoneInfo tzi = global::Java.Lang.Object.GetObject<global::BetterPickers.TimeZonePickers.TimeZoneInfo> (native_tzi, JniHandleOwnership.DoNotTransfer);
				__this.OnTimeZoneSet (tzi);
			}
#pragma warning restore 0169

			/// <summary>
			/// This ID is cached per instance rather than statically, because each invoker resolves
			/// it against its own object's class.
			/// </summary>
			IntPtr id_onTimeZoneSet_Lcom_zennovia_betterpickers_timezonepicker_TimeZoneInfo_;
			public unsafe void OnTimeZoneSet (global::BetterPickers.TimeZonePickers.TimeZoneInfo tzi)
			{
				if (id_onTimeZoneSet_Lcom_zennovia_betterpickers_timezonepicker_TimeZoneInfo_ == IntPtr.Zero)
					id_onTimeZoneSet_Lcom_zennovia_betterpickers_timezonepicker_TimeZoneInfo_ = JNIEnv.GetMethodID (class_ref, "onTimeZoneSet", "(Lcom/zennovia/betterpickers/timezonepicker/TimeZoneInfo;)V");

				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (tzi);
				// The call is always virtual. There is no threshold check, since Java supplies the
				// implementation of this interface.
				JNIEnv.CallVoidMethod (Handle, id_onTimeZoneSet_Lcom_zennovia_betterpickers_timezonepicker_TimeZoneInfo_, __args);
			}

		}

		/// <summary>
		/// Carries the TimeZoneInfo from onTimeZoneSet to TimeZoneSet handlers as the read-only Tzi
		/// property.
		/// </summary>
		public class TimeZoneSetEventArgs : global::System.EventArgs {
			public TimeZoneSetEventArgs (global::BetterPickers.TimeZonePickers.TimeZoneInfo tzi)
			{
				this.tzi = tzi;
			}

			global::BetterPickers.TimeZonePickers.TimeZoneInfo tzi;
			public global::BetterPickers.TimeZonePickers.TimeZoneInfo Tzi {
				get { return tzi; }
			}
		}

		/// <summary>
		/// Managed listener with a Java counterpart under the registered name. Java calls it and it
		/// forwards each call to the Handler delegate.
		/// </summary>
		[global::Android.Runtime.Register ("mono/com/zennovia/betterpickers/timezonepicker/TimeZonePickerDialog_OnTimeZoneSetListenerImplementor")]
		internal sealed class IOnTimeZoneSetListenerImplementor : global::Java.Lang.Object, IOnTimeZoneSetListener {
			/// <summary>
			/// Object reported as the sender to every handler. For TimeZoneSet this is the dialog.
			/// </summary>
			object sender;

			public IOnTimeZoneSetListenerImplementor (object sender)
				: base (
					JNIEnv.StartCreateInstance ("mono/com/zennovia/betterpickers/timezonepicker/TimeZonePickerDialog_OnTimeZoneSetListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				JNIEnv.FinishCreateInstance (Handle, "()V");
				this.sender = sender;
			}

#pragma warning disable 0649
			/// <summary>
			/// Multicast delegate that the event's add and remove accessors combine into and take
			/// apart.
			/// </summary>
			public EventHandler<TimeZoneSetEventArgs> Handler;
#pragma warning restore 0649

			public void OnTimeZoneSet (global::BetterPickers.TimeZonePickers.TimeZoneInfo tzi)
			{
				// Copying Handler to a local first means a handler removed between the null check
				// and the call cannot cause a null invocation.
				var __h = Handler;
				if (__h != null)
					__h (sender, new TimeZoneSetEventArgs (tzi));
			}

			/// <summary>
			/// Used by the event's remove accessor to decide when the Java listener should be
			/// cleared.
			/// </summary>
			internal static bool __IsEmpty (IOnTimeZoneSetListenerImplementor value)
			{
				return value.Handler == null;
			}
		}
	}
}
