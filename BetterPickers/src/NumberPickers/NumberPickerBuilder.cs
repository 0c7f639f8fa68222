/*
 * Lets managed code drive a Java number-picker builder through JNI. Each setter sends one value to
 * the Java object and returns the builder Java hands back, so calls can be chained and finished
 * with Show. Every call takes the same path: resolve and cache the Java method ID, pack the
 * argument into a one-element JValue array, then call the Java method virtually or, for a managed
 * subclass, nonvirtually. A cached delegate and an n_ callback per method carry calls from Java
 * back into managed overrides. The class handle and all method IDs are static, shared by every
 * instance, and filled in on first use.
 */
using System;
using Android.Runtime;
using Android.Support.V4.App;

namespace BetterPickers.NumberPickers {

	[Register ("com/zennovia/betterpickers/numberpicker/NumberPickerBuilder", DoNotGenerateAcw = true)]
	public partial class NumberPickerBuilder : Java.Lang.Object {

		/// <summary>
		/// Holds the Java class reference that FindClass fills in on the first lookup. class_ref
		/// passes it by ref, so later reads reuse it instead of searching for the class again.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Every method ID lookup below goes through this class. This property is the only place
		/// the class is resolved, so it is resolved before any method of it is called.
		/// </summary>
		internal static IntPtr class_ref {
			get { return JNIEnv.FindClass ("com/zennovia/betterpickers/numberpicker/NumberPickerBuilder", ref java_class_handle); }
		}

		/// <summary>
		/// Names the Java class that marks the line between this wrapper and any managed subclass.
		/// The nonvirtual call paths below dispatch against it, and their method IDs are looked up
		/// on it.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Every method compares this with GetType(). An exact match means plain virtual dispatch
		/// is enough. Any other type means a class derived in C# is calling, and the nonvirtual
		/// path is taken.
		/// </summary>
		protected override Type ThresholdType {
			get { return typeof (NumberPickerBuilder); }
		}

		/// <summary>
		/// Wraps a Java object that already exists and creates no new one. transfer decides whether
		/// this wrapper takes over the given reference or leaves it with the caller.
		/// </summary>
		protected NumberPickerBuilder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {
		}

		/// <summary>
		/// Cached constructor ID. It is only looked up when an exact NumberPickerBuilder is
		/// constructed, and later constructions reuse it.
		/// </summary>
		static IntPtr id_ctor;
		[Register (".ctor", "()V", "")]
		public NumberPickerBuilder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer) {
			// A handle can already be set when the runtime builds this managed peer for a Java
			// object that exists. In that case a second Java object must not be created.
			if (Handle != IntPtr.Zero)
				return;

			// For a managed subclass, the Java object is created from the subclass's own Java
			// type, so that Java calls on it can reach the managed overrides. Using the cached
			// base-class constructor ID here would create the plain Java builder instead.
			if (GetType () != typeof (NumberPickerBuilder)) {
				SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V"), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			// Looked up once and then shared by all later instances.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			// The new local reference is handed to this wrapper, which owns it from then on.
			// FinishCreateInstance then runs the Java constructor on it.
			SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		/// <summary>
		/// Cached callback for Java calls to addNumberPickerDialogHandler. It is built at most once
		/// and reused.
		/// </summary>
		static Delegate cb_addNumberPickerDialogHandler_Lcom_zennovia_betterpickers_numberpicker_NumberPickerDialogFragment_NumberPickerDialogHandler_;
		/// <summary>
		/// The Register attribute on AddNumberPickerDialogHandler names this method, so the runtime
		/// can find the callback when it binds native methods for a Java type that backs a managed
		/// subclass. JNINativeWrapper wraps n_AddNumberPickerDialogHandler… so calls coming from
		/// Java run under the runtime's exception handling.
		/// </summary>
		static Delegate GetAddNumberPickerDialogHandler_Lcom_zennovia_betterpickers_numberpicker_NumberPickerDialogFragment_NumberPickerDialogHandler_Handler () {
			if (cb_addNumberPickerDialogHandler_Lcom_zennovia_betterpickers_numberpicker_NumberPickerDialogFragment_NumberPickerDialogHandler_ == null)
				cb_addNumberPickerDialogHandler_Lcom_zennovia_betterpickers_numberpicker_NumberPickerDialogFragment_NumberPickerDialogHandler_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_AddNumberPickerDialogHandler_Lcom_zennovia_betterpickers_numberpicker_NumberPickerDialogFragment_NumberPickerDialogHandler_);
			return cb_addNumberPickerDialogHandler_Lcom_zennovia_betterpickers_numberpicker_NumberPickerDialogFragment_NumberPickerDialogHandler_;
		}

		/// <summary>
		/// Runs when Java calls this method on a managed subclass. It finds the managed peer for
		/// the Java this and wraps the handler without taking over the caller's reference. It then
		/// runs the virtual managed method and returns its result to Java as a new local reference.
		/// </summary>
		static IntPtr n_AddNumberPickerDialogHandler_Lcom_zennovia_betterpickers_numberpicker_NumberPickerDialogFragment_NumberPickerDialogHandler_ (IntPtr jnienv, IntPtr native__this, IntPtr native_handler) {
			var __this = Java.Lang.Object.GetObject<NumberPickerBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var handler = Java.Lang.Object.GetObject<NumberPickerDialogFragment.INumberPickerDialogHandler> (native_handler, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.AddNumberPickerDialogHandler (handler));
		}

		/// <summary>
		/// Method ID for the virtual call path. It is filled in lazily on first use and shared by
		/// every instance.
		/// </summary>
		static IntPtr id_addNumberPickerDialogHandler_Lcom_zennovia_betterpickers_numberpicker_NumberPickerDialogFragment_NumberPickerDialogHandler_;
		/// <summary>
		/// Registers handler on the Java builder and returns the builder Java hands back, so the
		/// call can be chained. The handler goes to Java as an object reference; the wrapper does
		/// not keep it itself.
		/// </summary>
		[Register ("addNumberPickerDialogHandler", "(Lcom/zennovia/betterpickers/numberpicker/NumberPickerDialogFragment$NumberPickerDialogHandler;)Lcom/zennovia/betterpickers/numberpicker/NumberPickerBuilder;", "GetAddNumberPickerDialogHandler_Lcom_zennovia_betterpickers_numberpicker_NumberPickerDialogFragment_NumberPickerDialogHandler_Handler")]
		public virtual NumberPickerBuilder AddNumberPickerDialogHandler (NumberPickerDialogFragment.INumberPickerDialogHandler handler) {
			if (id_addNumberPickerDialogHandler_Lcom_zennovia_betterpickers_numberpicker_NumberPickerDialogFragment_NumberPickerDialogHandler_ == IntPtr.Zero)
				id_addNumberPickerDialogHandler_Lcom_zennovia_betterpickers_numberpicker_NumberPickerDialogFragment_NumberPickerDialogHandler_ = JNIEnv.GetMethodID (class_ref, "addNumberPickerDialogHandler", "(Lcom/zennovia/betterpickers/numberpicker/NumberPickerDialogFragment$NumberPickerDialogHandler;)Lcom/zennovia/betterpickers/numberpicker/NumberPickerBuilder;");
			// The single parameter of the Java signature is matched by a one-element argument
			// array that holds the handler's reference.
			JValue[] __args = new JValue[1];
			__args [0] = new JValue (handler);
			// Exact type: a virtual call through the cached ID is correct. For example, new
			// NumberPickerBuilder() takes this branch, while an instance of a class derived from
			// it in C# falls through to the nonvirtual call.
			if (GetType () == ThresholdType)
				return Java.Lang.Object.GetObject<NumberPickerBuilder> (JNIEnv.CallObjectMethod (Handle, id_addNumberPickerDialogHandler_Lcom_zennovia_betterpickers_numberpicker_NumberPickerDialogFragment_NumberPickerDialogHandler_, __args), JniHandleOwnership.TransferLocalRef);
			// A nonvirtual call runs the Java class's own implementation. A virtual call here
			// would reach the subclass's Java override, which calls back into the managed
			// override; if that override calls base, the two would call each other without end.
			// This ID is looked up on every call rather than cached. TransferLocalRef lets
			// GetObject take over the returned local reference.
			return Java.Lang.Object.GetObject<NumberPickerBuilder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addNumberPickerDialogHandler", "(Lcom/zennovia/betterpickers/numberpicker/NumberPickerDialogFragment$NumberPickerDialogHandler;)Lcom/zennovia/betterpickers/numberpicker/NumberPickerBuilder;"), __args), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cached callback for Java calls to removeNumberPickerDialogHandler. It is built at most
		/// once, in the getter below.
		/// </summary>
		static Delegate cb_removeNumberPickerDialogHandler_Lcom_zennovia_betterpickers_numberpicker_NumberPickerDialogFragment_NumberPickerDialogHandler_;
		/// <summary>
		/// Found by name through the Register attribute on RemoveNumberPickerDialogHandler. It
		/// wraps the static callback with the runtime's exception handling for calls arriving from
		/// Java.
		/// </summary>
		static Delegate GetRemoveNumberPickerDialogHandler_Lcom_zennovia_betterpickers_numberpicker_NumberPickerDialogFragment_NumberPickerDialogHandler_Handler () {
			if (cb_removeNumberPickerDialogHandler_Lcom_zennovia_betterpickers_numberpicker_NumberPickerDialogFragment_NumberPickerDialogHandler_ == null)
				cb_removeNumberPickerDialogHandler_Lcom_zennovia_betterpickers_numberpicker_NumberPickerDialogFragment_NumberPickerDialogHandler_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_RemoveNumberPickerDialogHandler_Lcom_zennovia_betterpickers_numberpicker_NumberPickerDialogFragment_NumberPickerDialogHandler_);
			return cb_removeNumberPickerDialogHandler_Lcom_zennovia_betterpickers_numberpicker_NumberPickerDialogFragment_NumberPickerDialogHandler_;
		}

		/// <summary>
		/// Maps the Java this and handler to their managed objects without owning either reference,
		/// calls the managed override, and converts the returned builder into a local reference for
		/// Java.
		/// </summary>
		static IntPtr n_RemoveNumberPickerDialogHandler_Lcom_zennovia_betterpickers_numberpicker_NumberPickerDialogFragment_NumberPickerDialogHandler_ (IntPtr jnienv, IntPtr native__this, IntPtr native_handler) {
			var __this = Java.Lang.Object.GetObject<NumberPickerBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var handler = Java.Lang.Object.GetObject<NumberPickerDialogFragment.INumberPickerDialogHandler> (native_handler, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.RemoveNumberPickerDialogHandler (handler));
		}

		/// <summary>
		/// Method ID for removeNumberPickerDialogHandler, looked up on first use.
		/// </summary>
		static IntPtr id_removeNumberPickerDialogHandler_Lcom_zennovia_betterpickers_numberpicker_NumberPickerDialogFragment_NumberPickerDialogHandler_;
		/// <summary>
		/// Asks the Java builder to drop handler and returns the builder for chaining. It follows
		/// the same call pattern as AddNumberPickerDialogHandler, differing only in the Java method
		/// it targets.
		/// </summary>
		[Register ("removeNumberPickerDialogHandler", "(Lcom/zennovia/betterpickers/numberpicker/NumberPickerDialogFragment$NumberPickerDialogHandler;)Lcom/zennovia/betterpickers/numberpicker/NumberPickerBuilder;", "GetRemoveNumberPickerDialogHandler_Lcom_zennovia_betterpickers_numberpicker_NumberPickerDialogFragment_NumberPickerDialogHandler_Handler")]
		public virtual NumberPickerBuilder RemoveNumberPickerDialogHandler (NumberPickerDialogFragment.INumberPickerDialogHandler handler) {
			if (id_removeNumberPickerDialogHandler_Lcom_zennovia_betterpickers_numberpicker_NumberPickerDialogFragment_NumberPickerDialogHandler_ == IntPtr.Zero)
				id_removeNumberPickerDialogHandler_Lcom_zennovia_betterpickers_numberpicker_NumberPickerDialogFragment_NumberPickerDialogHandler_ = JNIEnv.GetMethodID (class_ref, "removeNumberPickerDialogHandler", "(Lcom/zennovia/betterpickers/numberpicker/NumberPickerDialogFragment$NumberPickerDialogHandler;)Lcom/zennovia/betterpickers/numberpicker/NumberPickerBuilder;");
			JValue[] __args = new JValue[1];
			__args [0] = new JValue (handler);
			// Exact type takes the virtual call; a managed subclass takes the nonvirtual one
			// below, for the same recursion reason as in AddNumberPickerDialogHandler.
			if (GetType () == ThresholdType)
				return Java.Lang.Object.GetObject<NumberPickerBuilder> (JNIEnv.CallObjectMethod (Handle, id_removeNumberPickerDialogHandler_Lcom_zennovia_betterpickers_numberpicker_NumberPickerDialogFragment_NumberPickerDialogHandler_, __args), JniHandleOwnership.TransferLocalRef);
			return Java.Lang.Object.GetObject<NumberPickerBuilder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "removeNumberPickerDialogHandler", "(Lcom/zennovia/betterpickers/numberpicker/NumberPickerDialogFragment$NumberPickerDialogHandler;)Lcom/zennovia/betterpickers/numberpicker/NumberPickerBuilder;"), __args), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cached callback for the Double overload of setCurrentNumber. The Integer overload has a
		/// separate one, because Java tells the two apart only by signature.
		/// </summary>
		static Delegate cb_setCurrentNumber_Ljava_lang_Double_;
		static Delegate GetSetCurrentNumber_Ljava_lang_Double_Handler () {
			if (cb_setCurrentNumber_Ljava_lang_Double_ == null)
				cb_setCurrentNumber_Ljava_lang_Double_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetCurrentNumber_Ljava_lang_Double_);
			return cb_setCurrentNumber_Ljava_lang_Double_;
		}

		/// <summary>
		/// The boxed Java Double arrives as a reference and is wrapped as a Java.Lang.Double, not
		/// converted to a C# double, before the managed override runs.
		/// </summary>
		static IntPtr n_SetCurrentNumber_Ljava_lang_Double_ (IntPtr jnienv, IntPtr native__this, IntPtr native_number) {
			var __this = Java.Lang.Object.GetObject<NumberPickerBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var number = Java.Lang.Object.GetObject<Java.Lang.Double> (native_number, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetCurrentNumber (number));
		}

		/// <summary>
		/// Method ID of the Double overload. Its signature is (Ljava/lang/Double;), which keeps it
		/// apart from the Integer overload's ID.
		/// </summary>
		static IntPtr id_setCurrentNumber_Ljava_lang_Double_;
		/// <summary>
		/// Sends a boxed Double as the current number and returns the builder. Because the
		/// parameter is a Java object rather than a primitive, it travels as a reference in the
		/// argument array.
		/// </summary>
		[Register ("setCurrentNumber", "(Ljava/lang/Double;)Lcom/zennovia/betterpickers/numberpicker/NumberPickerBuilder;", "GetSetCurrentNumber_Ljava_lang_Double_Handler")]
		public virtual NumberPickerBuilder SetCurrentNumber (Java.Lang.Double number) {
			if (id_setCurrentNumber_Ljava_lang_Double_ == IntPtr.Zero)
				id_setCurrentNumber_Ljava_lang_Double_ = JNIEnv.GetMethodID (class_ref, "setCurrentNumber", "(Ljava/lang/Double;)Lcom/zennovia/betterpickers/numberpicker/NumberPickerBuilder;");
			JValue[] __args = new JValue[1];
			__args [0] = new JValue (number);
			// The virtual path uses the cached ID; the nonvirtual path below looks the same
			// signature up on ThresholdClass on every call.
			if (GetType () == ThresholdType)
				return Java.Lang.Object.GetObject<NumberPickerBuilder> (JNIEnv.CallObjectMethod (Handle, id_setCurrentNumber_Ljava_lang_Double_, __args), JniHandleOwnership.TransferLocalRef);
			return Java.Lang.Object.GetObject<NumberPickerBuilder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCurrentNumber", "(Ljava/lang/Double;)Lcom/zennovia/betterpickers/numberpicker/NumberPickerBuilder;"), __args), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cached callback for the Integer overload of setCurrentNumber.
		/// </summary>
		static Delegate cb_setCurrentNumber_Ljava_lang_Integer_;
		static Delegate GetSetCurrentNumber_Ljava_lang_Integer_Handler () {
			if (cb_setCurrentNumber_Ljava_lang_Integer_ == null)
				cb_setCurrentNumber_Ljava_lang_Integer_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetCurrentNumber_Ljava_lang_Integer_);
			return cb_setCurrentNumber_Ljava_lang_Integer_;
		}

		/// <summary>
		/// Wraps the incoming Java Integer without owning its reference, then calls the managed
		/// Integer overload. The Integer parameter type selects that overload rather than the
		/// Double one.
		/// </summary>
		static IntPtr n_SetCurrentNumber_Ljava_lang_Integer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_number) {
			var __this = Java.Lang.Object.GetObject<NumberPickerBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var number = Java.Lang.Object.GetObject<Java.Lang.Integer> (native_number, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetCurrentNumber (number));
		}

		/// <summary>
		/// Method ID of the Integer overload, looked up lazily under the (Ljava/lang/Integer;)
		/// signature.
		/// </summary>
		static IntPtr id_setCurrentNumber_Ljava_lang_Integer_;
		/// <summary>
		/// Integer counterpart of SetCurrentNumber(Double). C# overload resolution picks it from
		/// the argument's static type, and each overload reaches its own Java method.
		/// </summary>
		[Register ("setCurrentNumber", "(Ljava/lang/Integer;)Lcom/zennovia/betterpickers/numberpicker/NumberPickerBuilder;", "GetSetCurrentNumber_Ljava_lang_Integer_Handler")]
		public virtual NumberPickerBuilder SetCurrentNumber (Java.Lang.Integer number) {
			if (id_setCurrentNumber_Ljava_lang_Integer_ == IntPtr.Zero)
				id_setCurrentNumber_Ljava_lang_Integer_ = JNIEnv.GetMethodID (class_ref, "setCurrentNumber", "(Ljava/lang/Integer;)Lcom/zennovia/betterpickers/numberpicker/NumberPickerBuilder;");
			JValue[] __args = new JValue[1];
			__args [0] = new JValue (number);
			if (GetType () == ThresholdType)
				return Java.Lang.Object.GetObject<NumberPickerBuilder> (JNIEnv.CallObjectMethod (Handle, id_setCurrentNumber_Ljava_lang_Integer_, __args), JniHandleOwnership.TransferLocalRef);
			return Java.Lang.Object.GetObject<NumberPickerBuilder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCurrentNumber", "(Ljava/lang/Integer;)Lcom/zennovia/betterpickers/numberpicker/NumberPickerBuilder;"), __args), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cached callback for setDecimalVisibility. Its delegate type takes an int, since Java
		/// passes this primitive by value.
		/// </summary>
		static Delegate cb_setDecimalVisibility_I;
		static Delegate GetSetDecimalVisibility_IHandler () {
			if (cb_setDecimalVisibility_I == null)
				cb_setDecimalVisibility_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetDecimalVisibility_I);
			return cb_setDecimalVisibility_I;
		}

		/// <summary>
		/// The int arrives as a plain value, so, unlike the object-taking callbacks, there is no
		/// argument to wrap.
		/// </summary>
		static IntPtr n_SetDecimalVisibility_I (IntPtr jnienv, IntPtr native__this, int decimalVisibility) {
			var __this = Java.Lang.Object.GetObject<NumberPickerBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetDecimalVisibility (decimalVisibility));
		}

		/// <summary>
		/// Method ID for setDecimalVisibility(I), looked up on first use.
		/// </summary>
		static IntPtr id_setDecimalVisibility_I;
		/// <summary>
		/// Passes decimalVisibility to Java unchanged and returns the builder. This code does not
		/// check the value's range; Java receives whatever int is given.
		/// </summary>
		[Register ("setDecimalVisibility", "(I)Lcom/zennovia/betterpickers/numberpicker/NumberPickerBuilder;", "GetSetDecimalVisibility_IHandler")]
		public virtual NumberPickerBuilder SetDecimalVisibility (int decimalVisibility) {
			if (id_setDecimalVisibility_I == IntPtr.Zero)
				id_setDecimalVisibility_I = JNIEnv.GetMethodID (class_ref, "setDecimalVisibility", "(I)Lcom/zennovia/betterpickers/numberpicker/NumberPickerBuilder;");
			JValue[] __args = new JValue[1];
			// A primitive JValue needs no local reference, so nothing has to be released after the
			// call.
			__args [0] = new JValue (decimalVisibility);
			if (GetType () == ThresholdType)
				return Java.Lang.Object.GetObject<NumberPickerBuilder> (JNIEnv.CallObjectMethod (Handle, id_setDecimalVisibility_I, __args), JniHandleOwnership.TransferLocalRef);
			return Java.Lang.Object.GetObject<NumberPickerBuilder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDecimalVisibility", "(I)Lcom/zennovia/betterpickers/numberpicker/NumberPickerBuilder;"), __args), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cached callback for setFragmentManager.
		/// </summary>
		static Delegate cb_setFragmentManager_Landroid_support_v4_app_FragmentManager_;
		static Delegate GetSetFragmentManager_Landroid_support_v4_app_FragmentManager_Handler () {
			if (cb_setFragmentManager_Landroid_support_v4_app_FragmentManager_ == null)
				cb_setFragmentManager_Landroid_support_v4_app_FragmentManager_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetFragmentManager_Landroid_support_v4_app_FragmentManager_);
			return cb_setFragmentManager_Landroid_support_v4_app_FragmentManager_;
		}

		/// <summary>
		/// Wraps the Java FragmentManager as its managed FragmentManager peer without taking over
		/// the caller's reference, then calls the managed override.
		/// </summary>
		static IntPtr n_SetFragmentManager_Landroid_support_v4_app_FragmentManager_ (IntPtr jnienv, IntPtr native__this, IntPtr native_manager) {
			var __this = Java.Lang.Object.GetObject<NumberPickerBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var manager = Java.Lang.Object.GetObject<FragmentManager> (native_manager, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetFragmentManager (manager));
		}

		/// <summary>
		/// Method ID for setFragmentManager, looked up under the support-library FragmentManager
		/// signature.
		/// </summary>
		static IntPtr id_setFragmentManager_Landroid_support_v4_app_FragmentManager_;
		/// <summary>
		/// Hands the support-library FragmentManager to the Java builder and returns the builder.
		/// Only the support FragmentManager type fits the Java signature used here.
		/// </summary>
		[Register ("setFragmentManager", "(Landroid/support/v4/app/FragmentManager;)Lcom/zennovia/betterpickers/numberpicker/NumberPickerBuilder;", "GetSetFragmentManager_Landroid_support_v4_app_FragmentManager_Handler")]
		public virtual NumberPickerBuilder SetFragmentManager (FragmentManager manager) {
			if (id_setFragmentManager_Landroid_support_v4_app_FragmentManager_ == IntPtr.Zero)
				id_setFragmentManager_Landroid_support_v4_app_FragmentManager_ = JNIEnv.GetMethodID (class_ref, "setFragmentManager", "(Landroid/support/v4/app/FragmentManager;)Lcom/zennovia/betterpickers/numberpicker/NumberPickerBuilder;");
			JValue[] __args = new JValue[1];
			__args [0] = new JValue (manager);
			// Exact type: a virtual call through the cached ID; a managed subclass takes the
			// nonvirtual call instead.
			if (GetType () == ThresholdType)
				return Java.Lang.Object.GetObject<NumberPickerBuilder> (JNIEnv.CallObjectMethod (Handle, id_setFragmentManager_Landroid_support_v4_app_FragmentManager_, __args), JniHandleOwnership.TransferLocalRef);
			return Java.Lang.Object.GetObject<NumberPickerBuilder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setFragmentManager", "(Landroid/support/v4/app/FragmentManager;)Lcom/zennovia/betterpickers/numberpicker/NumberPickerBuilder;"), __args), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cached callback for setLabelText.
		/// </summary>
		static Delegate cb_setLabelText_Ljava_lang_String_;
		static Delegate GetSetLabelText_Ljava_lang_String_Handler () {
			if (cb_setLabelText_Ljava_lang_String_ == null)
				cb_setLabelText_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetLabelText_Ljava_lang_String_);
			return cb_setLabelText_Ljava_lang_String_;
		}

		/// <summary>
		/// Unlike the other object arguments, a Java string is turned into a managed string copy
		/// rather than a wrapper. DoNotTransfer leaves the caller's reference untouched.
		/// </summary>
		static IntPtr n_SetLabelText_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_labelText) {
			var __this = Java.Lang.Object.GetObject<NumberPickerBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string labelText = JNIEnv.GetString (native_labelText, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetLabelText (labelText));
		}

		/// <summary>
		/// Method ID for setLabelText, looked up on first use.
		/// </summary>
		static IntPtr id_setLabelText_Ljava_lang_String_;
		/// <summary>
		/// Sends labelText to the Java builder and returns the builder. This is the only method
		/// here that has to build a Java object for its argument.
		/// </summary>
		[Register ("setLabelText", "(Ljava/lang/String;)Lcom/zennovia/betterpickers/numberpicker/NumberPickerBuilder;", "GetSetLabelText_Ljava_lang_String_Handler")]
		public virtual NumberPickerBuilder SetLabelText (string labelText) {
			if (id_setLabelText_Ljava_lang_String_ == IntPtr.Zero)
				id_setLabelText_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setLabelText", "(Ljava/lang/String;)Lcom/zennovia/betterpickers/numberpicker/NumberPickerBuilder;");
			// Creates a Java string from labelText as a local reference that this method owns and
			// must release.
			IntPtr native_labelText = JNIEnv.NewString (labelText);
			// The try covers both call paths, so the string is released whichever branch returns
			// and also when the Java call throws.
			try {
				JValue[] __args = new JValue[1];
				__args [0] = new JValue (native_labelText);
				if (GetType () == ThresholdType)
					return Java.Lang.Object.GetObject<NumberPickerBuilder> (JNIEnv.CallObjectMethod (Handle, id_setLabelText_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				return Java.Lang.Object.GetObject<NumberPickerBuilder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setLabelText", "(Ljava/lang/String;)Lcom/zennovia/betterpickers/numberpicker/NumberPickerBuilder;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				// Without this, each call would keep its string in the thread's JNI local
				// reference table until control returned to Java; many calls in a loop could fill
				// that table.
				JNIEnv.DeleteLocalRef (native_labelText);
			}
		}

		/// <summary>
		/// Cached callback for setMaxNumber, taking the int by value.
		/// </summary>
		static Delegate cb_setMaxNumber_I;
		static Delegate GetSetMaxNumber_IHandler () {
			if (cb_setMaxNumber_I == null)
				cb_setMaxNumber_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetMaxNumber_I);
			return cb_setMaxNumber_I;
		}

		/// <summary>
		/// Passes the int straight to the managed override; there is no reference to wrap or
		/// release.
		/// </summary>
		static IntPtr n_SetMaxNumber_I (IntPtr jnienv, IntPtr native__this, int maxNumber) {
			var __this = Java.Lang.Object.GetObject<NumberPickerBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetMaxNumber (maxNumber));
		}

		/// <summary>
		/// Method ID for setMaxNumber(I), filled in lazily.
		/// </summary>
		static IntPtr id_setMaxNumber_I;
		/// <summary>
		/// Sets the upper bound on the Java builder and returns it. For example,
		/// SetMinNumber(0).SetMaxNumber(100) sends 0 and then 100, each in __args[0], and each call
		/// returns the builder that the next call runs on. No ordering between the two bounds is
		/// checked here.
		/// </summary>
		[Register ("setMaxNumber", "(I)Lcom/zennovia/betterpickers/numberpicker/NumberPickerBuilder;", "GetSetMaxNumber_IHandler")]
		public virtual NumberPickerBuilder SetMaxNumber (int maxNumber) {
			if (id_setMaxNumber_I == IntPtr.Zero)
				id_setMaxNumber_I = JNIEnv.GetMethodID (class_ref, "setMaxNumber", "(I)Lcom/zennovia/betterpickers/numberpicker/NumberPickerBuilder;");
			JValue[] __args = new JValue[1];
			__args [0] = new JValue (maxNumber);
			// Exact type: a virtual call through the cached ID; otherwise the nonvirtual call
			// below.
			if (GetType () == ThresholdType)
				return Java.Lang.Object.GetObject<NumberPickerBuilder> (JNIEnv.CallObjectMethod (Handle, id_setMaxNumber_I, __args), JniHandleOwnership.TransferLocalRef);
			return Java.Lang.Object.GetObject<NumberPickerBuilder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMaxNumber", "(I)Lcom/zennovia/betterpickers/numberpicker/NumberPickerBuilder;"), __args), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cached callback for setMinNumber.
		/// </summary>
		static Delegate cb_setMinNumber_I;
		static Delegate GetSetMinNumber_IHandler () {
			if (cb_setMinNumber_I == null)
				cb_setMinNumber_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetMinNumber_I);
			return cb_setMinNumber_I;
		}

		/// <summary>
		/// Receives the int from Java and forwards it to the managed override unchanged.
		/// </summary>
		static IntPtr n_SetMinNumber_I (IntPtr jnienv, IntPtr native__this, int minNumber) {
			var __this = Java.Lang.Object.GetObject<NumberPickerBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetMinNumber (minNumber));
		}

		/// <summary>
		/// Method ID for setMinNumber(I), looked up on first use.
		/// </summary>
		static IntPtr id_setMinNumber_I;
		/// <summary>
		/// Sets the lower bound on the Java builder and returns it. The value is passed through
		/// without any comparison to a maximum set earlier.
		/// </summary>
		[Register ("setMinNumber", "(I)Lcom/zennovia/betterpickers/numberpicker/NumberPickerBuilder;", "GetSetMinNumber_IHandler")]
		public virtual NumberPickerBuilder SetMinNumber (int minNumber) {
			if (id_setMinNumber_I == IntPtr.Zero)
				id_setMinNumber_I = JNIEnv.GetMethodID (class_ref, "setMinNumber", "(I)Lcom/zennovia/betterpickers/numberpicker/NumberPickerBuilder;");
			JValue[] __args = new JValue[1];
			__args [0] = new JValue (minNumber);
			// Exact type: a virtual call; a managed subclass takes the nonvirtual call.
			if (GetType () == ThresholdType)
				return Java.Lang.Object.GetObject<NumberPickerBuilder> (JNIEnv.CallObjectMethod (Handle, id_setMinNumber_I, __args), JniHandleOwnership.TransferLocalRef);
			return Java.Lang.Object.GetObject<NumberPickerBuilder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMinNumber", "(I)Lcom/zennovia/betterpickers/numberpicker/NumberPickerBuilder;"), __args), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cached callback for setPlusMinusVisibility.
		/// </summary>
		static Delegate cb_setPlusMinusVisibility_I;
		static Delegate GetSetPlusMinusVisibility_IHandler () {
			if (cb_setPlusMinusVisibility_I == null)
				cb_setPlusMinusVisibility_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetPlusMinusVisibility_I);
			return cb_setPlusMinusVisibility_I;
		}

		/// <summary>
		/// Forwards the visibility int from Java to the managed override and returns the result as
		/// a local reference.
		/// </summary>
		static IntPtr n_SetPlusMinusVisibility_I (IntPtr jnienv, IntPtr native__this, int plusMinusVisibility) {
			var __this = Java.Lang.Object.GetObject<NumberPickerBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetPlusMinusVisibility (plusMinusVisibility));
		}

		/// <summary>
		/// Method ID for setPlusMinusVisibility(I), filled in lazily.
		/// </summary>
		static IntPtr id_setPlusMinusVisibility_I;
		/// <summary>
		/// Passes plusMinusVisibility to Java unchanged and returns the builder. Like
		/// SetDecimalVisibility, it does no validation on the managed side.
		/// </summary>
		[Register ("setPlusMinusVisibility", "(I)Lcom/zennovia/betterpickers/numberpicker/NumberPickerBuilder;", "GetSetPlusMinusVisibility_IHandler")]
		public virtual NumberPickerBuilder SetPlusMinusVisibility (int plusMinusVisibility) {
			if (id_setPlusMinusVisibility_I == IntPtr.Zero)
				id_setPlusMinusVisibility_I = JNIEnv.GetMethodID (class_ref, "setPlusMinusVisibility", "(I)Lcom/zennovia/betterpickers/numberpicker/NumberPickerBuilder;");
			JValue[] __args = new JValue[1];
			__args [0] = new JValue (plusMinusVisibility);
			// Exact type: a virtual call through the cached ID; otherwise the nonvirtual call.
			if (GetType () == ThresholdType)
				return Java.Lang.Object.GetObject<NumberPickerBuilder> (JNIEnv.CallObjectMethod (Handle, id_setPlusMinusVisibility_I, __args), JniHandleOwnership.TransferLocalRef);
			return Java.Lang.Object.GetObject<NumberPickerBuilder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setPlusMinusVisibility", "(I)Lcom/zennovia/betterpickers/numberpicker/NumberPickerBuilder;"), __args), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cached callback for setReference.
		/// </summary>
		static Delegate cb_setReference_I;
		static Delegate GetSetReference_IHandler () {
			if (cb_setReference_I == null)
				cb_setReference_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetReference_I);
			return cb_setReference_I;
		}

		/// <summary>
		/// Forwards the reference int to the managed override; Java keeps no reference to release.
		/// </summary>
		static IntPtr n_SetReference_I (IntPtr jnienv, IntPtr native__this, int reference) {
			var __this = Java.Lang.Object.GetObject<NumberPickerBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetReference (reference));
		}

		/// <summary>
		/// Method ID for setReference(I), looked up on first use.
		/// </summary>
		static IntPtr id_setReference_I;
		/// <summary>
		/// Stores the int reference on the Java builder and returns the builder. This code passes
		/// it along without interpreting it.
		/// </summary>
		[Register ("setReference", "(I)Lcom/zennovia/betterpickers/numberpicker/NumberPickerBuilder;", "GetSetReference_IHandler")]
		public virtual NumberPickerBuilder SetReference (int reference) {
			if (id_setReference_I == IntPtr.Zero)
				id_setReference_I = JNIEnv.GetMethodID (class_ref, "setReference", "(I)Lcom/zennovia/betterpickers/numberpicker/NumberPickerBuilder;");
			JValue[] __args = new JValue[1];
			__args [0] = new JValue (reference);
			// Exact type: a virtual call; a subclass takes the nonvirtual call below.
			if (GetType () == ThresholdType)
				return Java.Lang.Object.GetObject<NumberPickerBuilder> (JNIEnv.CallObjectMethod (Handle, id_setReference_I, __args), JniHandleOwnership.TransferLocalRef);
			return Java.Lang.Object.GetObject<NumberPickerBuilder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setReference", "(I)Lcom/zennovia/betterpickers/numberpicker/NumberPickerBuilder;"), __args), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cached callback for setStyleResId.
		/// </summary>
		static Delegate cb_setStyleResId_I;
		static Delegate GetSetStyleResId_IHandler () {
			if (cb_setStyleResId_I == null)
				cb_setStyleResId_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetStyleResId_I);
			return cb_setStyleResId_I;
		}

		/// <summary>
		/// Forwards the style resource ID from Java to the managed override.
		/// </summary>
		static IntPtr n_SetStyleResId_I (IntPtr jnienv, IntPtr native__this, int styleResId) {
			var __this = Java.Lang.Object.GetObject<NumberPickerBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetStyleResId (styleResId));
		}

		/// <summary>
		/// Method ID for setStyleResId(I), filled in lazily.
		/// </summary>
		static IntPtr id_setStyleResId_I;
		/// <summary>
		/// Passes styleResId to the Java builder as a plain int and returns the builder. This code
		/// does not check that it names an existing resource.
		/// </summary>
		[Register ("setStyleResId", "(I)Lcom/zennovia/betterpickers/numberpicker/NumberPickerBuilder;", "GetSetStyleResId_IHandler")]
		public virtual NumberPickerBuilder SetStyleResId (int styleResId) {
			if (id_setStyleResId_I == IntPtr.Zero)
				id_setStyleResId_I = JNIEnv.GetMethodID (class_ref, "setStyleResId", "(I)Lcom/zennovia/betterpickers/numberpicker/NumberPickerBuilder;");
			JValue[] __args = new JValue[1];
			__args [0] = new JValue (styleResId);
			// Exact type: a virtual call; otherwise the nonvirtual call.
			if (GetType () == ThresholdType)
				return Java.Lang.Object.GetObject<NumberPickerBuilder> (JNIEnv.CallObjectMethod (Handle, id_setStyleResId_I, __args), JniHandleOwnership.TransferLocalRef);
			return Java.Lang.Object.GetObject<NumberPickerBuilder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setStyleResId", "(I)Lcom/zennovia/betterpickers/numberpicker/NumberPickerBuilder;"), __args), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cached callback for setTargetFragment.
		/// </summary>
		static Delegate cb_setTargetFragment_Landroid_support_v4_app_Fragment_;
		static Delegate GetSetTargetFragment_Landroid_support_v4_app_Fragment_Handler () {
			if (cb_setTargetFragment_Landroid_support_v4_app_Fragment_ == null)
				cb_setTargetFragment_Landroid_support_v4_app_Fragment_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetTargetFragment_Landroid_support_v4_app_Fragment_);
			return cb_setTargetFragment_Landroid_support_v4_app_Fragment_;
		}

		/// <summary>
		/// Wraps the Java Fragment as its managed support Fragment peer without owning the
		/// reference, then calls the managed override.
		/// </summary>
		static IntPtr n_SetTargetFragment_Landroid_support_v4_app_Fragment_ (IntPtr jnienv, IntPtr native__this, IntPtr native_targetFragment) {
			var __this = Java.Lang.Object.GetObject<NumberPickerBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var targetFragment = Java.Lang.Object.GetObject<Fragment> (native_targetFragment, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetTargetFragment (targetFragment));
		}

		/// <summary>
		/// Method ID for setTargetFragment, looked up under the support-library Fragment signature.
		/// </summary>
		static IntPtr id_setTargetFragment_Landroid_support_v4_app_Fragment_;
		/// <summary>
		/// Gives the Java builder a support-library Fragment and returns the builder. As with
		/// SetFragmentManager, only the support type fits this signature.
		/// </summary>
		[Register ("setTargetFragment", "(Landroid/support/v4/app/Fragment;)Lcom/zennovia/betterpickers/numberpicker/NumberPickerBuilder;", "GetSetTargetFragment_Landroid_support_v4_app_Fragment_Handler")]
		public virtual NumberPickerBuilder SetTargetFragment (Fragment targetFragment) {
			if (id_setTargetFragment_Landroid_support_v4_app_Fragment_ == IntPtr.Zero)
				id_setTargetFragment_Landroid_support_v4_app_Fragment_ = JNIEnv.GetMethodID (class_ref, "setTargetFragment", "(Landroid/support/v4/app/Fragment;)Lcom/zennovia/betterpickers/numberpicker/NumberPickerBuilder;");
			JValue[] __args = new JValue[1];
			__args [0] = new JValue (targetFragment);
			// Exact type: a virtual call through the cached ID; a managed subclass takes the
			// nonvirtual call.
			if (GetType () == ThresholdType)
				return Java.Lang.Object.GetObject<NumberPickerBuilder> (JNIEnv.CallObjectMethod (Handle, id_setTargetFragment_Landroid_support_v4_app_Fragment_, __args), JniHandleOwnership.TransferLocalRef);
			return Java.Lang.Object.GetObject<NumberPickerBuilder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setTargetFragment", "(Landroid/support/v4/app/Fragment;)Lcom/zennovia/betterpickers/numberpicker/NumberPickerBuilder;"), __args), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cached callback for show. Its delegate is an Action, because the Java method returns
		/// nothing.
		/// </summary>
		static Delegate cb_show;
		static Delegate GetShowHandler () {
			if (cb_show == null)
				cb_show = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Show);
			return cb_show;
		}

		/// <summary>
		/// Runs the managed Show for a Java call. Since show returns void, nothing is converted
		/// back for Java.
		/// </summary>
		static void n_Show (IntPtr jnienv, IntPtr native__this) {
			var __this = Java.Lang.Object.GetObject<NumberPickerBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Show ();
		}

		/// <summary>
		/// Method ID for show()V, looked up on first use.
		/// </summary>
		static IntPtr id_show;
		/// <summary>
		/// Ends a builder chain by telling the Java builder to show the picker, using whatever
		/// settings the earlier calls sent. It returns nothing, so it cannot be chained further.
		/// </summary>
		[Register ("show", "()V", "GetShowHandler")]
		public virtual void Show () {
			if (id_show == IntPtr.Zero)
				id_show = JNIEnv.GetMethodID (class_ref, "show", "()V");
			// With no result to wrap, the virtual call is made and the method returns at once.
			if (GetType () == ThresholdType) {
				JNIEnv.CallVoidMethod (Handle, id_show);
				return;
			}
			// A managed subclass reaches the Java class's own show here, which avoids calling its
			// managed override again. The method ID is looked up on every call.
			JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "show", "()V"));
		}
	}
}
