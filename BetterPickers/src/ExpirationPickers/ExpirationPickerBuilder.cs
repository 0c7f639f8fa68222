/*
 * Wraps a Java builder class for an expiration (month and year) picker dialog so that managed code
 * can drive it through JNI, and lets Java code call back into managed overrides of the same
 * methods. Each bound method follows the same pattern: it looks up and caches a JNI method ID,
 * packs its single argument into a stack-allocated JValue, then makes either a virtual or a
 * non-virtual call depending on whether the runtime type is exactly this class. Every setter
 * returns the builder that the Java method hands back, wrapped as a managed peer, so calls can be
 * chained before Show. For each method, a static delegate field, a Get…Handler factory and an n_…
 * static callback form the path from a Java call on a managed subclass back into the managed
 * virtual method. The class reference and method IDs are held in static fields that all instances
 * share, and they are filled lazily on first use.
 */
using System;
using Android.Runtime;

namespace BetterPickers.ExpirationPickers
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.zennovia.betterpickers.expirationpicker']/class[@name='ExpirationPickerBuilder']"
	[global::Android.Runtime.Register ("com/zennovia/betterpickers/expirationpicker/ExpirationPickerBuilder", DoNotGenerateAcw=true)]
	public class ExpirationPickerBuilder : global::Java.Lang.Object {
		/// <summary>
		/// Cached JNI class reference that FindClass fills on first access through the ref
		/// parameter, so later reads of class_ref reuse it instead of resolving the class name
		/// again; the new modifier hides the base class field of the same name.
		/// </summary>
		internal new static IntPtr java_class_handle;
		/// <summary>
		/// Resolves the Java class for this wrapper; every method ID lookup for the virtual-call
		/// path and the ThresholdClass override go through this property.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/zennovia/betterpickers/expirationpicker/ExpirationPickerBuilder", ref java_class_handle);
			}
		}

		/// <summary>
		/// Java class used as the fixed target for non-virtual calls when the managed object is a
		/// subclass; it is the same reference as class_ref.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Managed type compared against GetType() in every bound method to choose between virtual
		/// and non-virtual JNI dispatch.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (ExpirationPickerBuilder); }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java object; transfer says whether this wrapper
		/// takes over the incoming JNI reference or leaves it with the caller.
		/// </summary>
		protected ExpirationPickerBuilder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// JNI method ID of the Java no-argument constructor, looked up once and shared by all
		/// instances created directly as this class.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.zennovia.betterpickers.expirationpicker']/class[@name='ExpirationPickerBuilder']/constructor[@name='ExpirationPickerBuilder' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public ExpirationPickerBuilder ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java object is already attached, for example when the Java
			// side created the instance first, so no second Java object must be made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a managed subclass, the Java object is created from the subclass's own type
				// so that its Java-side counterpart, not the plain base class, is instantiated and
				// can route overridden calls back here.
				if (GetType () != typeof (ExpirationPickerBuilder)) {
					SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V", new JValue [0]),
						JniHandleOwnership.TransferLocalRef);
					// Creation is split into Start and Finish so the handle is attached to this
					// managed object before the Java constructor body runs, letting any callbacks
					// during construction find this instance.
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V", new JValue [0]);
					return;
				}

				// The constructor ID is resolved only on the first direct construction; later
				// instances reuse it.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// TransferLocalRef hands the local reference returned by StartCreateInstance to
				// this wrapper, which then owns it.
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor, new JValue [0]),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor, new JValue [0]);
			} finally {
			}
		}

		/// <summary>
		/// Holds the marshalling delegate for the Java-to-managed path of
		/// addExpirationPickerDialogHandler; it stays null until the runtime first asks for it.
		/// </summary>
		static Delegate cb_addExpirationPickerDialogHandler_Lcom_zennovia_betterpickers_expirationpicker_ExpirationPickerDialogFragment_ExpirationPickerDialogHandler_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute below; the runtime calls it when a managed subclass is
		/// registered with Java, and it builds the delegate once, wrapping n_Add… so the callback
		/// can be invoked from native code.
		/// </summary>
		static Delegate GetAddExpirationPickerDialogHandler_Lcom_zennovia_betterpickers_expirationpicker_ExpirationPickerDialogFragment_ExpirationPickerDialogHandler_Handler ()
		{
			if (cb_addExpirationPickerDialogHandler_Lcom_zennovia_betterpickers_expirationpicker_ExpirationPickerDialogFragment_ExpirationPickerDialogHandler_ == null)
				cb_addExpirationPickerDialogHandler_Lcom_zennovia_betterpickers_expirationpicker_ExpirationPickerDialogFragment_ExpirationPickerDialogHandler_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_AddExpirationPickerDialogHandler_Lcom_zennovia_betterpickers_expirationpicker_ExpirationPickerDialogFragment_ExpirationPickerDialogHandler_);
			return cb_addExpirationPickerDialogHandler_Lcom_zennovia_betterpickers_expirationpicker_ExpirationPickerDialogFragment_ExpirationPickerDialogHandler_;
		}

		/// <summary>
		/// Entry point when Java calls addExpirationPickerDialogHandler on an object backed by a
		/// managed subclass: it maps both JNI references to managed peers and calls the virtual
		/// method, so a managed override runs.
		/// </summary>
		static IntPtr n_AddExpirationPickerDialogHandler_Lcom_zennovia_betterpickers_expirationpicker_ExpirationPickerDialogFragment_ExpirationPickerDialogHandler_ (IntPtr jnienv, IntPtr native__this, IntPtr native_handler)
		{
			var __this = global::Java.Lang.Object.GetObject<BetterPickers.ExpirationPickers.ExpirationPickerBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer is used because the incoming references belong to the JNI call frame
			// and must not be released by the managed wrappers.
			var handler = global::Java.Lang.Object.GetObject<BetterPickers.ExpirationPickers.ExpirationPickerDialogFragment.IExpirationPickerDialogHandler> (native_handler, JniHandleOwnership.DoNotTransfer);
			// The managed result is turned back into a new local JNI reference, which is the form
			// Java expects as a return value; a null result gives a null reference.
			return JNIEnv.ToLocalJniHandle (__this.AddExpirationPickerDialogHandler (handler));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for the virtual-call path of addExpirationPickerDialogHandler, filled
		/// on the first call from any instance.
		/// </summary>
		static IntPtr id_addExpirationPickerDialogHandler_Lcom_zennovia_betterpickers_expirationpicker_ExpirationPickerDialogFragment_ExpirationPickerDialogHandler_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.zennovia.betterpickers.expirationpicker']/class[@name='ExpirationPickerBuilder']/method[@name='addExpirationPickerDialogHandler' and count(parameter)=1 and parameter[1][@type='com.zennovia.betterpickers.expirationpicker.ExpirationPickerDialogFragment.ExpirationPickerDialogHandler']]"
		[Register ("addExpirationPickerDialogHandler", "(Lcom/zennovia/betterpickers/expirationpicker/ExpirationPickerDialogFragment$ExpirationPickerDialogHandler;)Lcom/zennovia/betterpickers/expirationpicker/ExpirationPickerBuilder;", "GetAddExpirationPickerDialogHandler_Lcom_zennovia_betterpickers_expirationpicker_ExpirationPickerDialogFragment_ExpirationPickerDialogHandler_Handler")]
		public virtual unsafe global::BetterPickers.ExpirationPickers.ExpirationPickerBuilder AddExpirationPickerDialogHandler (global::BetterPickers.ExpirationPickers.ExpirationPickerDialogFragment.IExpirationPickerDialogHandler handler)
		{
			// The ID is looked up against class_ref, so it resolves the method on this exact Java
			// class and its signature must match the Register attribute string.
			if (id_addExpirationPickerDialogHandler_Lcom_zennovia_betterpickers_expirationpicker_ExpirationPickerDialogFragment_ExpirationPickerDialogHandler_ == IntPtr.Zero)
				id_addExpirationPickerDialogHandler_Lcom_zennovia_betterpickers_expirationpicker_ExpirationPickerDialogFragment_ExpirationPickerDialogHandler_ = JNIEnv.GetMethodID (class_ref, "addExpirationPickerDialogHandler", "(Lcom/zennovia/betterpickers/expirationpicker/ExpirationPickerDialogFragment$ExpirationPickerDialogHandler;)Lcom/zennovia/betterpickers/expirationpicker/ExpirationPickerBuilder;");
			try {
				// Space for the single argument is reserved on the stack and is valid only for
				// this call, which is why the method is declared unsafe.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (handler);
				// When the object is exactly this type, a normal virtual call is made; for a
				// subclass, a non-virtual call on ThresholdClass runs the Java base
				// implementation, so a managed override that calls base does not loop back into
				// itself through Java dispatch. In that branch the method ID is looked up on every
				// call rather than cached.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::BetterPickers.ExpirationPickers.ExpirationPickerBuilder> (JNIEnv.CallObjectMethod  (Handle, id_addExpirationPickerDialogHandler_Lcom_zennovia_betterpickers_expirationpicker_ExpirationPickerDialogFragment_ExpirationPickerDialogHandler_, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::BetterPickers.ExpirationPickers.ExpirationPickerBuilder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addExpirationPickerDialogHandler", "(Lcom/zennovia/betterpickers/expirationpicker/ExpirationPickerDialogFragment$ExpirationPickerDialogHandler;)Lcom/zennovia/betterpickers/expirationpicker/ExpirationPickerBuilder;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the Java-to-managed path of removeExpirationPickerDialogHandler,
		/// created on first request.
		/// </summary>
		static Delegate cb_removeExpirationPickerDialogHandler_Lcom_zennovia_betterpickers_expirationpicker_ExpirationPickerDialogFragment_ExpirationPickerDialogHandler_;
#pragma warning disable 0169
		/// <summary>
		/// Returned to the runtime when it binds the Java native method named in the Register
		/// attribute; repeated calls return the same delegate.
		/// </summary>
		static Delegate GetRemoveExpirationPickerDialogHandler_Lcom_zennovia_betterpickers_expirationpicker_ExpirationPickerDialogFragment_ExpirationPickerDialogHandler_Handler ()
		{
			if (cb_removeExpirationPickerDialogHandler_Lcom_zennovia_betterpickers_expirationpicker_ExpirationPickerDialogFragment_ExpirationPickerDialogHandler_ == null)
				cb_removeExpirationPickerDialogHandler_Lcom_zennovia_betterpickers_expirationpicker_ExpirationPickerDialogFragment_ExpirationPickerDialogHandler_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_RemoveExpirationPickerDialogHandler_Lcom_zennovia_betterpickers_expirationpicker_ExpirationPickerDialogFragment_ExpirationPickerDialogHandler_);
			return cb_removeExpirationPickerDialogHandler_Lcom_zennovia_betterpickers_expirationpicker_ExpirationPickerDialogFragment_ExpirationPickerDialogHandler_;
		}

		/// <summary>
		/// Mirrors the add callback: it resolves the builder and the handler argument without
		/// taking ownership of either reference, then dispatches to the virtual remove method.
		/// </summary>
		static IntPtr n_RemoveExpirationPickerDialogHandler_Lcom_zennovia_betterpickers_expirationpicker_ExpirationPickerDialogFragment_ExpirationPickerDialogHandler_ (IntPtr jnienv, IntPtr native__this, IntPtr native_handler)
		{
			var __this = global::Java.Lang.Object.GetObject<BetterPickers.ExpirationPickers.ExpirationPickerBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var handler = global::Java.Lang.Object.GetObject<BetterPickers.ExpirationPickers.ExpirationPickerDialogFragment.IExpirationPickerDialogHandler> (native_handler, JniHandleOwnership.DoNotTransfer);
			// The returned builder goes back to Java as a fresh local reference.
			return JNIEnv.ToLocalJniHandle (__this.RemoveExpirationPickerDialogHandler (handler));
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for the direct call to removeExpirationPickerDialogHandler; it is shared by
		/// all instances once set.
		/// </summary>
		static IntPtr id_removeExpirationPickerDialogHandler_Lcom_zennovia_betterpickers_expirationpicker_ExpirationPickerDialogFragment_ExpirationPickerDialogHandler_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.zennovia.betterpickers.expirationpicker']/class[@name='ExpirationPickerBuilder']/method[@name='removeExpirationPickerDialogHandler' and count(parameter)=1 and parameter[1][@type='com.zennovia.betterpickers.expirationpicker.ExpirationPickerDialogFragment.ExpirationPickerDialogHandler']]"
		[Register ("removeExpirationPickerDialogHandler", "(Lcom/zennovia/betterpickers/expirationpicker/ExpirationPickerDialogFragment$ExpirationPickerDialogHandler;)Lcom/zennovia/betterpickers/expirationpicker/ExpirationPickerBuilder;", "GetRemoveExpirationPickerDialogHandler_Lcom_zennovia_betterpickers_expirationpicker_ExpirationPickerDialogFragment_ExpirationPickerDialogHandler_Handler")]
		public virtual unsafe global::BetterPickers.ExpirationPickers.ExpirationPickerBuilder RemoveExpirationPickerDialogHandler (global::BetterPickers.ExpirationPickers.ExpirationPickerDialogFragment.IExpirationPickerDialogHandler handler)
		{
			// The lookup happens only while the cached ID is still zero, so the first call pays
			// for the lookup.
			if (id_removeExpirationPickerDialogHandler_Lcom_zennovia_betterpickers_expirationpicker_ExpirationPickerDialogFragment_ExpirationPickerDialogHandler_ == IntPtr.Zero)
				id_removeExpirationPickerDialogHandler_Lcom_zennovia_betterpickers_expirationpicker_ExpirationPickerDialogFragment_ExpirationPickerDialogHandler_ = JNIEnv.GetMethodID (class_ref, "removeExpirationPickerDialogHandler", "(Lcom/zennovia/betterpickers/expirationpicker/ExpirationPickerDialogFragment$ExpirationPickerDialogHandler;)Lcom/zennovia/betterpickers/expirationpicker/ExpirationPickerBuilder;");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (handler);
				// Same dispatch rule as in the other bound methods: virtual for this exact type,
				// non-virtual on ThresholdClass for subclasses. The Java return value is wrapped
				// with TransferLocalRef so the wrapper owns that local reference.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::BetterPickers.ExpirationPickers.ExpirationPickerBuilder> (JNIEnv.CallObjectMethod  (Handle, id_removeExpirationPickerDialogHandler_Lcom_zennovia_betterpickers_expirationpicker_ExpirationPickerDialogFragment_ExpirationPickerDialogHandler_, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::BetterPickers.ExpirationPickers.ExpirationPickerBuilder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "removeExpirationPickerDialogHandler", "(Lcom/zennovia/betterpickers/expirationpicker/ExpirationPickerDialogFragment$ExpirationPickerDialogHandler;)Lcom/zennovia/betterpickers/expirationpicker/ExpirationPickerBuilder;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the callback through which Java reaches a managed override of
		/// setFragmentManager.
		/// </summary>
		static Delegate cb_setFragmentManager_Landroid_support_v4_app_FragmentManager_;
#pragma warning disable 0169
		/// <summary>
		/// Lazily builds the wrapped delegate around n_SetFragmentManager…; the runtime finds this
		/// method by the name given in the Register attribute.
		/// </summary>
		static Delegate GetSetFragmentManager_Landroid_support_v4_app_FragmentManager_Handler ()
		{
			if (cb_setFragmentManager_Landroid_support_v4_app_FragmentManager_ == null)
				cb_setFragmentManager_Landroid_support_v4_app_FragmentManager_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetFragmentManager_Landroid_support_v4_app_FragmentManager_);
			return cb_setFragmentManager_Landroid_support_v4_app_FragmentManager_;
		}

		/// <summary>
		/// Java-to-managed bridge for setFragmentManager: native_manager is wrapped as a
		/// support-library FragmentManager before the virtual method is called.
		/// </summary>
		static IntPtr n_SetFragmentManager_Landroid_support_v4_app_FragmentManager_ (IntPtr jnienv, IntPtr native__this, IntPtr native_manager)
		{
			var __this = global::Java.Lang.Object.GetObject<BetterPickers.ExpirationPickers.ExpirationPickerBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The manager reference is borrowed from the caller, hence DoNotTransfer.
			var manager = global::Java.Lang.Object.GetObject<global::Android.Support.V4.App.FragmentManager> (native_manager, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetFragmentManager (manager));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached JNI method ID for setFragmentManager on this class.
		/// </summary>
		static IntPtr id_setFragmentManager_Landroid_support_v4_app_FragmentManager_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.zennovia.betterpickers.expirationpicker']/class[@name='ExpirationPickerBuilder']/method[@name='setFragmentManager' and count(parameter)=1 and parameter[1][@type='android.support.v4.app.FragmentManager']]"
		[Register ("setFragmentManager", "(Landroid/support/v4/app/FragmentManager;)Lcom/zennovia/betterpickers/expirationpicker/ExpirationPickerBuilder;", "GetSetFragmentManager_Landroid_support_v4_app_FragmentManager_Handler")]
		public virtual unsafe global::BetterPickers.ExpirationPickers.ExpirationPickerBuilder SetFragmentManager (global::Android.Support.V4.App.FragmentManager manager)
		{
			// The signature string takes a support-library FragmentManager and returns the
			// builder; it has to match the Java method exactly or the lookup fails.
			if (id_setFragmentManager_Landroid_support_v4_app_FragmentManager_ == IntPtr.Zero)
				id_setFragmentManager_Landroid_support_v4_app_FragmentManager_ = JNIEnv.GetMethodID (class_ref, "setFragmentManager", "(Landroid/support/v4/app/FragmentManager;)Lcom/zennovia/betterpickers/expirationpicker/ExpirationPickerBuilder;");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (manager);
				// The manager argument is marshalled as an object reference in the JValue slot,
				// and the builder the Java method returns becomes the managed return value.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::BetterPickers.ExpirationPickers.ExpirationPickerBuilder> (JNIEnv.CallObjectMethod  (Handle, id_setFragmentManager_Landroid_support_v4_app_FragmentManager_, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::BetterPickers.ExpirationPickers.ExpirationPickerBuilder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setFragmentManager", "(Landroid/support/v4/app/FragmentManager;)Lcom/zennovia/betterpickers/expirationpicker/ExpirationPickerBuilder;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the Java-to-managed path of setMinYear, which has an int argument
		/// rather than an object reference.
		/// </summary>
		static Delegate cb_setMinYear_I;
#pragma warning disable 0169
		/// <summary>
		/// The delegate type has an int in third position because the year crosses JNI as a plain
		/// integer and needs no peer lookup.
		/// </summary>
		static Delegate GetSetMinYear_IHandler ()
		{
			if (cb_setMinYear_I == null)
				cb_setMinYear_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetMinYear_I);
			return cb_setMinYear_I;
		}

		/// <summary>
		/// Only the receiver needs converting to a managed peer here; year is passed through as is.
		/// </summary>
		static IntPtr n_SetMinYear_I (IntPtr jnienv, IntPtr native__this, int year)
		{
			var __this = global::Java.Lang.Object.GetObject<BetterPickers.ExpirationPickers.ExpirationPickerBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetMinYear (year));
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for setMinYear with signature taking one int and returning the builder.
		/// </summary>
		static IntPtr id_setMinYear_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.zennovia.betterpickers.expirationpicker']/class[@name='ExpirationPickerBuilder']/method[@name='setMinYear' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setMinYear", "(I)Lcom/zennovia/betterpickers/expirationpicker/ExpirationPickerBuilder;", "GetSetMinYear_IHandler")]
		public virtual unsafe global::BetterPickers.ExpirationPickers.ExpirationPickerBuilder SetMinYear (int year)
		{
			// Looked up once against class_ref and reused by every later call on any instance.
			if (id_setMinYear_I == IntPtr.Zero)
				id_setMinYear_I = JNIEnv.GetMethodID (class_ref, "setMinYear", "(I)Lcom/zennovia/betterpickers/expirationpicker/ExpirationPickerBuilder;");
			try {
				JValue* __args = stackalloc JValue [1];
				// The int is stored directly in the JValue, and the builder that Java returns is
				// wrapped with TransferLocalRef.
				__args [0] = new JValue (year);
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::BetterPickers.ExpirationPickers.ExpirationPickerBuilder> (JNIEnv.CallObjectMethod  (Handle, id_setMinYear_I, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::BetterPickers.ExpirationPickers.ExpirationPickerBuilder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMinYear", "(I)Lcom/zennovia/betterpickers/expirationpicker/ExpirationPickerBuilder;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the callback path of setMonthOfYear.
		/// </summary>
		static Delegate cb_setMonthOfYear_I;
#pragma warning disable 0169
		/// <summary>
		/// Creates the callback delegate on first request; the cast fixes the native signature as
		/// receiver plus one int returning an object reference.
		/// </summary>
		static Delegate GetSetMonthOfYear_IHandler ()
		{
			if (cb_setMonthOfYear_I == null)
				cb_setMonthOfYear_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetMonthOfYear_I);
			return cb_setMonthOfYear_I;
		}

		/// <summary>
		/// Forwards Java calls of setMonthOfYear into the managed virtual method, passing
		/// monthOfYear through unchanged.
		/// </summary>
		static IntPtr n_SetMonthOfYear_I (IntPtr jnienv, IntPtr native__this, int monthOfYear)
		{
			var __this = global::Java.Lang.Object.GetObject<BetterPickers.ExpirationPickers.ExpirationPickerBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetMonthOfYear (monthOfYear));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for setMonthOfYear; no range check on the month is made on this side,
		/// so whatever int is passed reaches Java as is.
		/// </summary>
		static IntPtr id_setMonthOfYear_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.zennovia.betterpickers.expirationpicker']/class[@name='ExpirationPickerBuilder']/method[@name='setMonthOfYear' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setMonthOfYear", "(I)Lcom/zennovia/betterpickers/expirationpicker/ExpirationPickerBuilder;", "GetSetMonthOfYear_IHandler")]
		public virtual unsafe global::BetterPickers.ExpirationPickers.ExpirationPickerBuilder SetMonthOfYear (int monthOfYear)
		{
			if (id_setMonthOfYear_I == IntPtr.Zero)
				id_setMonthOfYear_I = JNIEnv.GetMethodID (class_ref, "setMonthOfYear", "(I)Lcom/zennovia/betterpickers/expirationpicker/ExpirationPickerBuilder;");
			try {
				JValue* __args = stackalloc JValue [1];
				// The month value goes into the single argument slot, then the call is dispatched
				// by the same type test as the other setters.
				__args [0] = new JValue (monthOfYear);
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::BetterPickers.ExpirationPickers.ExpirationPickerBuilder> (JNIEnv.CallObjectMethod  (Handle, id_setMonthOfYear_I, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::BetterPickers.ExpirationPickers.ExpirationPickerBuilder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMonthOfYear", "(I)Lcom/zennovia/betterpickers/expirationpicker/ExpirationPickerBuilder;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the Java-to-managed path of setReference.
		/// </summary>
		static Delegate cb_setReference_I;
#pragma warning disable 0169
		static Delegate GetSetReference_IHandler ()
		{
			if (cb_setReference_I == null)
				cb_setReference_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetReference_I);
			return cb_setReference_I;
		}

		/// <summary>
		/// Resolves the receiver from the JNI reference and calls the virtual SetReference with the
		/// raw int, returning its builder as a local reference.
		/// </summary>
		static IntPtr n_SetReference_I (IntPtr jnienv, IntPtr native__this, int reference)
		{
			var __this = global::Java.Lang.Object.GetObject<BetterPickers.ExpirationPickers.ExpirationPickerBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetReference (reference));
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for setReference, resolved lazily against class_ref with an int-to-builder
		/// signature.
		/// </summary>
		static IntPtr id_setReference_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.zennovia.betterpickers.expirationpicker']/class[@name='ExpirationPickerBuilder']/method[@name='setReference' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setReference", "(I)Lcom/zennovia/betterpickers/expirationpicker/ExpirationPickerBuilder;", "GetSetReference_IHandler")]
		public virtual unsafe global::BetterPickers.ExpirationPickers.ExpirationPickerBuilder SetReference (int reference)
		{
			if (id_setReference_I == IntPtr.Zero)
				id_setReference_I = JNIEnv.GetMethodID (class_ref, "setReference", "(I)Lcom/zennovia/betterpickers/expirationpicker/ExpirationPickerBuilder;");
			try {
				JValue* __args = stackalloc JValue [1];
				// The reference int is passed unchanged to Java; the Java method's builder result
				// is what callers receive for chaining.
				__args [0] = new JValue (reference);
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::BetterPickers.ExpirationPickers.ExpirationPickerBuilder> (JNIEnv.CallObjectMethod  (Handle, id_setReference_I, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::BetterPickers.ExpirationPickers.ExpirationPickerBuilder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setReference", "(I)Lcom/zennovia/betterpickers/expirationpicker/ExpirationPickerBuilder;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the callback path of setStyleResId.
		/// </summary>
		static Delegate cb_setStyleResId_I;
#pragma warning disable 0169
		static Delegate GetSetStyleResId_IHandler ()
		{
			if (cb_setStyleResId_I == null)
				cb_setStyleResId_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetStyleResId_I);
			return cb_setStyleResId_I;
		}

		/// <summary>
		/// Bridges Java calls of setStyleResId to the managed virtual method; styleResId is an int
		/// and is forwarded without conversion.
		/// </summary>
		static IntPtr n_SetStyleResId_I (IntPtr jnienv, IntPtr native__this, int styleResId)
		{
			var __this = global::Java.Lang.Object.GetObject<BetterPickers.ExpirationPickers.ExpirationPickerBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetStyleResId (styleResId));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for setStyleResId, shared across instances.
		/// </summary>
		static IntPtr id_setStyleResId_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.zennovia.betterpickers.expirationpicker']/class[@name='ExpirationPickerBuilder']/method[@name='setStyleResId' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setStyleResId", "(I)Lcom/zennovia/betterpickers/expirationpicker/ExpirationPickerBuilder;", "GetSetStyleResId_IHandler")]
		public virtual unsafe global::BetterPickers.ExpirationPickers.ExpirationPickerBuilder SetStyleResId (int styleResId)
		{
			if (id_setStyleResId_I == IntPtr.Zero)
				id_setStyleResId_I = JNIEnv.GetMethodID (class_ref, "setStyleResId", "(I)Lcom/zennovia/betterpickers/expirationpicker/ExpirationPickerBuilder;");
			try {
				JValue* __args = stackalloc JValue [1];
				// The style resource id is passed as a plain int; whether it names a valid style
				// is not checked here.
				__args [0] = new JValue (styleResId);
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::BetterPickers.ExpirationPickers.ExpirationPickerBuilder> (JNIEnv.CallObjectMethod  (Handle, id_setStyleResId_I, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::BetterPickers.ExpirationPickers.ExpirationPickerBuilder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setStyleResId", "(I)Lcom/zennovia/betterpickers/expirationpicker/ExpirationPickerBuilder;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the Java-to-managed path of setTargetFragment.
		/// </summary>
		static Delegate cb_setTargetFragment_Landroid_support_v4_app_Fragment_;
#pragma warning disable 0169
		static Delegate GetSetTargetFragment_Landroid_support_v4_app_Fragment_Handler ()
		{
			if (cb_setTargetFragment_Landroid_support_v4_app_Fragment_ == null)
				cb_setTargetFragment_Landroid_support_v4_app_Fragment_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetTargetFragment_Landroid_support_v4_app_Fragment_);
			return cb_setTargetFragment_Landroid_support_v4_app_Fragment_;
		}

		/// <summary>
		/// Java-to-managed bridge for setTargetFragment, which wraps both the receiver and the
		/// support-library Fragment argument as managed peers.
		/// </summary>
		static IntPtr n_SetTargetFragment_Landroid_support_v4_app_Fragment_ (IntPtr jnienv, IntPtr native__this, IntPtr native_targetFragment)
		{
			var __this = global::Java.Lang.Object.GetObject<BetterPickers.ExpirationPickers.ExpirationPickerBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The fragment reference belongs to the caller, so the managed wrapper is created with
			// DoNotTransfer.
			var targetFragment = global::Java.Lang.Object.GetObject<global::Android.Support.V4.App.Fragment> (native_targetFragment, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetTargetFragment (targetFragment));
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for setTargetFragment, taking a support-library Fragment and returning the
		/// builder.
		/// </summary>
		static IntPtr id_setTargetFragment_Landroid_support_v4_app_Fragment_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.zennovia.betterpickers.expirationpicker']/class[@name='ExpirationPickerBuilder']/method[@name='setTargetFragment' and count(parameter)=1 and parameter[1][@type='android.support.v4.app.Fragment']]"
		[Register ("setTargetFragment", "(Landroid/support/v4/app/Fragment;)Lcom/zennovia/betterpickers/expirationpicker/ExpirationPickerBuilder;", "GetSetTargetFragment_Landroid_support_v4_app_Fragment_Handler")]
		public virtual unsafe global::BetterPickers.ExpirationPickers.ExpirationPickerBuilder SetTargetFragment (global::Android.Support.V4.App.Fragment targetFragment)
		{
			if (id_setTargetFragment_Landroid_support_v4_app_Fragment_ == IntPtr.Zero)
				id_setTargetFragment_Landroid_support_v4_app_Fragment_ = JNIEnv.GetMethodID (class_ref, "setTargetFragment", "(Landroid/support/v4/app/Fragment;)Lcom/zennovia/betterpickers/expirationpicker/ExpirationPickerBuilder;");
			try {
				JValue* __args = stackalloc JValue [1];
				// The fragment is marshalled as an object reference; the result is wrapped and
				// owned through TransferLocalRef, as in the other setters.
				__args [0] = new JValue (targetFragment);
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::BetterPickers.ExpirationPickers.ExpirationPickerBuilder> (JNIEnv.CallObjectMethod  (Handle, id_setTargetFragment_Landroid_support_v4_app_Fragment_, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::BetterPickers.ExpirationPickers.ExpirationPickerBuilder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setTargetFragment", "(Landroid/support/v4/app/Fragment;)Lcom/zennovia/betterpickers/expirationpicker/ExpirationPickerBuilder;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the callback path of setYear.
		/// </summary>
		static Delegate cb_setYear_I;
#pragma warning disable 0169
		static Delegate GetSetYear_IHandler ()
		{
			if (cb_setYear_I == null)
				cb_setYear_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetYear_I);
			return cb_setYear_I;
		}

		/// <summary>
		/// Forwards Java calls of setYear to the managed virtual SetYear with the int year
		/// unchanged.
		/// </summary>
		static IntPtr n_SetYear_I (IntPtr jnienv, IntPtr native__this, int year)
		{
			var __this = global::Java.Lang.Object.GetObject<BetterPickers.ExpirationPickers.ExpirationPickerBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetYear (year));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for setYear, distinct from the one for setMinYear even though both take
		/// one int.
		/// </summary>
		static IntPtr id_setYear_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.zennovia.betterpickers.expirationpicker']/class[@name='ExpirationPickerBuilder']/method[@name='setYear' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setYear", "(I)Lcom/zennovia/betterpickers/expirationpicker/ExpirationPickerBuilder;", "GetSetYear_IHandler")]
		public virtual unsafe global::BetterPickers.ExpirationPickers.ExpirationPickerBuilder SetYear (int year)
		{
			if (id_setYear_I == IntPtr.Zero)
				id_setYear_I = JNIEnv.GetMethodID (class_ref, "setYear", "(I)Lcom/zennovia/betterpickers/expirationpicker/ExpirationPickerBuilder;");
			try {
				JValue* __args = stackalloc JValue [1];
				// The year goes into the single JValue slot before dispatch.
				__args [0] = new JValue (year);
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::BetterPickers.ExpirationPickers.ExpirationPickerBuilder> (JNIEnv.CallObjectMethod  (Handle, id_setYear_I, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::BetterPickers.ExpirationPickers.ExpirationPickerBuilder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setYear", "(I)Lcom/zennovia/betterpickers/expirationpicker/ExpirationPickerBuilder;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the Java-to-managed path of show; it uses Action because show takes
		/// no arguments and returns nothing.
		/// </summary>
		static Delegate cb_show;
#pragma warning disable 0169
		/// <summary>
		/// Builds the no-argument callback delegate on first request and returns the cached one
		/// after that.
		/// </summary>
		static Delegate GetShowHandler ()
		{
			if (cb_show == null)
				cb_show = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Show);
			return cb_show;
		}

		/// <summary>
		/// Entry point from Java for show on a managed subclass: it resolves the receiver and calls
		/// the virtual Show.
		/// </summary>
		static void n_Show (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<BetterPickers.ExpirationPickers.ExpirationPickerBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Show ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for show with a void, no-argument signature.
		/// </summary>
		static IntPtr id_show;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.zennovia.betterpickers.expirationpicker']/class[@name='ExpirationPickerBuilder']/method[@name='show' and count(parameter)=0]"
		[Register ("show", "()V", "GetShowHandler")]
		public virtual void Show ()
		{
			// As with the setters, the ID is resolved once against class_ref.
			if (id_show == IntPtr.Zero)
				id_show = JNIEnv.GetMethodID (class_ref, "show", "()V");
			try {

				// No argument array is needed, so the call goes straight to CallVoidMethod, or for
				// a subclass to CallNonvirtualVoidMethod on ThresholdClass.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_show);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "show", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// Convenience overload for managed callers: it takes a DialogCompleteDelegate instead of
		/// an IExpirationPickerDialogHandler instance.
		/// </summary>
		public ExpirationPickerBuilder AddExpirationPickerDialogHandler (ExpirationPickerDialogHandler.DialogCompleteDelegate dialogCompleteHandler)
		{
			// The delegate is wrapped in a new ExpirationPickerDialogHandler and passed to the
			// interface overload, so the result is whatever builder that call returns.
			return AddExpirationPickerDialogHandler (new ExpirationPickerDialogHandler (dialogCompleteHandler));
		}
	}
}
