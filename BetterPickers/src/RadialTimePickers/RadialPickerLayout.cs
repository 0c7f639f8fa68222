/*
 * Exposes a Java radial time picker layout to C# through JNI. Each property or method looks up and
 * caches a Java method ID, packs its arguments into a stack array of JValue, and calls the Java
 * method on the peer object in Handle. When the instance is a managed subclass, calls go
 * non-virtually to the Java implementation. Static n_ callbacks, reached through the handler names
 * in the Register attributes, let Java invoke managed overrides. The listener interface is bridged
 * both ways: an invoker wraps Java-side listeners, and an implementor turns Java callbacks into
 * the ValueSelected event, attaching itself through SetOnValueSelectedListener when the first
 * handler is added and passing null once the last is removed.
 */
using System;

using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using BetterPickers.RadialTimePickers;

namespace BetterPickers.RadialTimePickers
{
	/// <summary>
	/// Binds this managed type to the named Java class. DoNotGenerateAcw means no Java callable
	/// wrapper is built for this type itself, because the Java class already exists. OnTouch below
	/// supplies the View.IOnTouchListener member.
	/// </summary>
	[global::Android.Runtime.Register ("com/zennovia/betterpickers/radialtimepicker/RadialPickerLayout", DoNotGenerateAcw=true)]
	public class RadialPickerLayout : global::Android.Widget.FrameLayout, global::Android.Views.View.IOnTouchListener {
		/// <summary>
		/// Cached JNI class handle shared by every instance. FindClass fills it through the ref on
		/// first use and returns the cached value afterwards, so the lookup by name happens once.
		/// The new modifier hides the base member of the same name.
		/// </summary>
		internal static new IntPtr java_class_handle;
		/// <summary>
		/// Every method ID lookup in this type uses this class reference, so the IDs cached in the
		/// static id_ fields always belong to this exact Java class.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/zennovia/betterpickers/radialtimepicker/RadialPickerLayout", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType mark where the bound Java class ends. The members below
		/// compare GetType() against ThresholdType to decide whether a managed subclass may be
		/// overriding the call.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (RadialPickerLayout); }
		}

		/// <summary>
		/// The runtime uses this constructor to wrap a Java instance that already exists. The
		/// transfer value decides whether the new peer takes ownership of the JNI reference.
		/// </summary>
		protected RadialPickerLayout (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		#region Exported Constructors

		/// <summary>
		/// Matches the Java two-argument view constructor that takes a Context and an AttributeSet.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
		public unsafe RadialPickerLayout (global::Android.Content.Context context, global::Android.Util.IAttributeSet attrs)
			: base (
				IntPtr.Zero,
				JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already present when the Java object was created first and the runtime
			// is now building its managed peer. Creating a second Java object here would leave the
			// first without a peer, so the constructor stops.
			if (Handle != IntPtr.Zero)
				return;


			// The arguments live on the stack only for the JNI calls below. Slot order must follow
			// the signature: slot 0 holds the Context and slot 1 holds the AttributeSet.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (context);
			__args [1] = new JValue (attrs);

			// A managed subclass is created from the Java class found for its own type, so
			// Java-side virtual calls reach the subclass overrides. Creating the base Java class
			// would bypass those overrides.
			if (GetType () != typeof (RadialPickerLayout)) {
				SetHandle(
						JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;Landroid/util/AttributeSet;)V", __args),
						JniHandleOwnership.TransferLocalRef);
				// StartCreateInstance allocates the Java object and SetHandle binds it to this
				// peer before FinishCreateInstance runs the Java constructor. Any callback the
				// Java constructor makes into managed code therefore finds this peer.
				JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;Landroid/util/AttributeSet;)V", __args);
				return;
			}

			// The constructor's method ID is looked up once and kept in a static field. Later
			// constructions of the exact base type reuse it.
			if (id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_ == IntPtr.Zero)
				id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Landroid/util/AttributeSet;)V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_, __args),
					JniHandleOwnership.TransferLocalRef);

			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_, __args);
		}

		#endregion
		/// <summary>
		/// Cached delegate for the Java-to-managed getCurrentItemShowing callback. The static field
		/// means it is created once and stays reachable while it is in use as a native method.
		/// </summary>
		static Delegate cb_getCurrentItemShowing;

		#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on CurrentItemShowing names this method. The runtime looks it up
		/// by that name for a Java subclass that overrides the getter, so it has no direct C#
		/// caller.
		/// </summary>
		static Delegate GetGetCurrentItemShowingHandler ()
		{
			if (cb_getCurrentItemShowing == null)
				cb_getCurrentItemShowing = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetCurrentItemShowing);
			return cb_getCurrentItemShowing;
		}

		/// <summary>
		/// Java calls this on a managed subclass. It finds the managed peer for native__this with
		/// DoNotTransfer, so it takes no ownership of the reference, then reads the virtual
		/// property, letting a C# override supply the value.
		/// </summary>
		static int n_GetCurrentItemShowing (IntPtr jnienv, IntPtr native__this)
		{
			global::BetterPickers.RadialTimePickers.RadialPickerLayout __this = global::Java.Lang.Object.GetObject<global::BetterPickers.RadialTimePickers.RadialPickerLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CurrentItemShowing;
		}
		#pragma warning restore 0169

		/// <summary>
		/// The static method IDs are shared by every instance. Each one starts as IntPtr.Zero and
		/// is filled on first use by its matching member.
		/// </summary>
		static IntPtr id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_;static IntPtr id_getCurrentItemShowing;
		public virtual unsafe int CurrentItemShowing {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.zennovia.betterpickers.radialtimepicker']/class[@name='RadialPickerLayout']/method[@name='getCurrentItemShowing' and count(parameter)=0]"
			[Register ("getCurrentItemShowing", "()I", "GetGetCurrentItemShowingHandler")]
			get {
				// The lookup runs only while the cached ID is zero. Every later read reuses the
				// stored ID.
				if (id_getCurrentItemShowing == IntPtr.Zero)
					id_getCurrentItemShowing = JNIEnv.GetMethodID (class_ref, "getCurrentItemShowing", "()I");
				// An object that is exactly RadialPickerLayout gets a normal virtual JNI call. A
				// managed subclass gets a non-virtual call against ThresholdClass, which runs the
				// Java implementation directly instead of dispatching back into the subclass
				// override and recursing. The ID in that branch is looked up on each call, not
				// cached.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getCurrentItemShowing);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCurrentItemShowing", "()I"));
			}
		}
		/// <summary>
		/// Cached callback delegate for getHours, built and kept the same way as the one for
		/// getCurrentItemShowing.
		/// </summary>
		static Delegate cb_getHours;

		#pragma warning disable 0169
		static Delegate GetGetHoursHandler ()
		{
			if (cb_getHours == null)
				cb_getHours = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetHours);
			return cb_getHours;
		}

		/// <summary>
		/// Java calls this to reach the managed Hours getter. The value returned is whatever a
		/// managed override produces.
		/// </summary>
		static int n_GetHours (IntPtr jnienv, IntPtr native__this)
		{
			global::BetterPickers.RadialTimePickers.RadialPickerLayout __this = global::Java.Lang.Object.GetObject<global::BetterPickers.RadialTimePickers.RadialPickerLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Hours;
		}
		#pragma warning restore 0169

		static IntPtr id_getHours;
		public virtual unsafe int Hours {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.zennovia.betterpickers.radialtimepicker']/class[@name='RadialPickerLayout']/method[@name='getHours' and count(parameter)=0]"
			[Register ("getHours", "()I", "GetGetHoursHandler")]
			get {
				if (id_getHours == IntPtr.Zero)
					id_getHours = JNIEnv.GetMethodID (class_ref, "getHours", "()I");
				// Uses the same dispatch rule as CurrentItemShowing. The value is fetched from
				// Java on every access; the managed side keeps no copy.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getHours);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getHours", "()I"));
			}
		}
		static Delegate cb_getIsCurrentlyAmOrPm;

		#pragma warning disable 0169
		static Delegate GetGetIsCurrentlyAmOrPmHandler ()
		{
			if (cb_getIsCurrentlyAmOrPm == null)
				cb_getIsCurrentlyAmOrPm = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetIsCurrentlyAmOrPm);
			return cb_getIsCurrentlyAmOrPm;
		}

		static int n_GetIsCurrentlyAmOrPm (IntPtr jnienv, IntPtr native__this)
		{
			global::BetterPickers.RadialTimePickers.RadialPickerLayout __this = global::Java.Lang.Object.GetObject<global::BetterPickers.RadialTimePickers.RadialPickerLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsCurrentlyAmOrPm;
		}
		#pragma warning restore 0169

		static IntPtr id_getIsCurrentlyAmOrPm;
		/// <summary>
		/// The Java getter has signature ()I, so the value arrives as a plain int, not a bool.
		/// </summary>
		public virtual unsafe int IsCurrentlyAmOrPm {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.zennovia.betterpickers.radialtimepicker']/class[@name='RadialPickerLayout']/method[@name='getIsCurrentlyAmOrPm' and count(parameter)=0]"
			[Register ("getIsCurrentlyAmOrPm", "()I", "GetGetIsCurrentlyAmOrPmHandler")]
			get {
				if (id_getIsCurrentlyAmOrPm == IntPtr.Zero)
					id_getIsCurrentlyAmOrPm = JNIEnv.GetMethodID (class_ref, "getIsCurrentlyAmOrPm", "()I");
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getIsCurrentlyAmOrPm);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getIsCurrentlyAmOrPm", "()I"));
			}
		}
		static Delegate cb_getMinutes;

		#pragma warning disable 0169
		static Delegate GetGetMinutesHandler ()
		{
			if (cb_getMinutes == null)
				cb_getMinutes = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetMinutes);
			return cb_getMinutes;
		}

		static int n_GetMinutes (IntPtr jnienv, IntPtr native__this)
		{
			global::BetterPickers.RadialTimePickers.RadialPickerLayout __this = global::Java.Lang.Object.GetObject<global::BetterPickers.RadialTimePickers.RadialPickerLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Minutes;
		}
		#pragma warning restore 0169

		static IntPtr id_getMinutes;
		/// <summary>
		/// Like Hours, Minutes reads the Java getMinutes result on each access.
		/// </summary>
		public virtual unsafe int Minutes {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.zennovia.betterpickers.radialtimepicker']/class[@name='RadialPickerLayout']/method[@name='getMinutes' and count(parameter)=0]"
			[Register ("getMinutes", "()I", "GetGetMinutesHandler")]
			get {
				if (id_getMinutes == IntPtr.Zero)
					id_getMinutes = JNIEnv.GetMethodID (class_ref, "getMinutes", "()I");
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getMinutes);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMinutes", "()I"));
			}
		}
		/// <summary>
		/// Cached delegate for the five-argument initialize. Its delegate signature must match the
		/// JNI signature
		/// "(Landroid/content/Context;Lcom/zennovia/betterpickers/HapticFeedbackController;IIZ)V"
		/// exactly.
		/// </summary>
		static Delegate cb_initialize_Landroid_content_Context_Lcom_zennovia_betterpickers_HapticFeedbackController_IIZ;

		#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on Initialize names this handler. The Action type parameters
		/// follow the JNI signature: two pointers for the environment and this, then Context,
		/// HapticFeedbackController, int, int and bool.
		/// </summary>
		static Delegate GetInitialize_Landroid_content_Context_Lcom_zennovia_betterpickers_HapticFeedbackController_IIZHandler ()
		{
			if (cb_initialize_Landroid_content_Context_Lcom_zennovia_betterpickers_HapticFeedbackController_IIZ == null)
				cb_initialize_Landroid_content_Context_Lcom_zennovia_betterpickers_HapticFeedbackController_IIZ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, int, int, bool>) n_Initialize_Landroid_content_Context_Lcom_zennovia_betterpickers_HapticFeedbackController_IIZ);
			return cb_initialize_Landroid_content_Context_Lcom_zennovia_betterpickers_HapticFeedbackController_IIZ;
		}

		/// <summary>
		/// Converts both object references to managed peers with DoNotTransfer, since those
		/// references belong to the Java caller's frame. It then forwards all five values to the
		/// virtual Initialize.
		/// </summary>
		static void n_Initialize_Landroid_content_Context_Lcom_zennovia_betterpickers_HapticFeedbackController_IIZ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_hapticFeedbackController, int initialHoursOfDay, int initialMinutes, bool is24HourMode)
		{
			global::BetterPickers.RadialTimePickers.RadialPickerLayout __this = global::Java.Lang.Object.GetObject<global::BetterPickers.RadialTimePickers.RadialPickerLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			global::BetterPickers.RadialTimePickers.HapticFeedbackController hapticFeedbackController = global::Java.Lang.Object.GetObject<global::BetterPickers.RadialTimePickers.HapticFeedbackController> (native_hapticFeedbackController, JniHandleOwnership.DoNotTransfer);
			__this.Initialize (context, hapticFeedbackController, initialHoursOfDay, initialMinutes, is24HourMode);
		}
		#pragma warning restore 0169

		static IntPtr id_initialize_Landroid_content_Context_Lcom_zennovia_betterpickers_HapticFeedbackController_IIZ;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.zennovia.betterpickers.radialtimepicker']/class[@name='RadialPickerLayout']/method[@name='initialize' and count(parameter)=5 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.zennovia.betterpickers.HapticFeedbackController'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='boolean']]"
		[Register ("initialize", "(Landroid/content/Context;Lcom/zennovia/betterpickers/HapticFeedbackController;IIZ)V", "GetInitialize_Landroid_content_Context_Lcom_zennovia_betterpickers_HapticFeedbackController_IIZHandler")]
		public virtual unsafe void Initialize (global::Android.Content.Context context, global::BetterPickers.RadialTimePickers.HapticFeedbackController hapticFeedbackController, int initialHoursOfDay, int initialMinutes, bool is24HourMode)
		{
			if (id_initialize_Landroid_content_Context_Lcom_zennovia_betterpickers_HapticFeedbackController_IIZ == IntPtr.Zero)
				id_initialize_Landroid_content_Context_Lcom_zennovia_betterpickers_HapticFeedbackController_IIZ = JNIEnv.GetMethodID (class_ref, "initialize", "(Landroid/content/Context;Lcom/zennovia/betterpickers/HapticFeedbackController;IIZ)V");
			// The five slots are filled in signature order. For example, Initialize(ctx, haptics,
			// 9, 45, false) places ctx, haptics, 9, 45 and false in slots 0 to 4, matching
			// Context, HapticFeedbackController, I, I, Z.
			JValue* __args = stackalloc JValue [5];
			__args [0] = new JValue (context);
			__args [1] = new JValue (hapticFeedbackController);
			__args [2] = new JValue (initialHoursOfDay);
			__args [3] = new JValue (initialMinutes);
			__args [4] = new JValue (is24HourMode);

			// Uses the same dispatch rule as the getters. The stack array stays valid because
			// either call finishes before the method returns.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_initialize_Landroid_content_Context_Lcom_zennovia_betterpickers_HapticFeedbackController_IIZ, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "initialize", "(Landroid/content/Context;Lcom/zennovia/betterpickers/HapticFeedbackController;IIZ)V"), __args);
		}

		static Delegate cb_onMeasure_II;

		#pragma warning disable 0169
		static Delegate GetOnMeasure_IIHandler ()
		{
			if (cb_onMeasure_II == null)
				cb_onMeasure_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int>) n_OnMeasure_II);
			return cb_onMeasure_II;
		}

		/// <summary>
		/// Java layout passes call onMeasure. For a managed subclass, this callback routes the call
		/// to the C# override.
		/// </summary>
		static void n_OnMeasure_II (IntPtr jnienv, IntPtr native__this, int widthMeasureSpec, int heightMeasureSpec)
		{
			global::BetterPickers.RadialTimePickers.RadialPickerLayout __this = global::Java.Lang.Object.GetObject<global::BetterPickers.RadialTimePickers.RadialPickerLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnMeasure (widthMeasureSpec, heightMeasureSpec);
		}
		#pragma warning restore 0169

		static IntPtr id_onMeasure_II;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.zennovia.betterpickers.radialtimepicker']/class[@name='RadialPickerLayout']/method[@name='onMeasure' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("onMeasure", "(II)V", "GetOnMeasure_IIHandler")]
		public virtual unsafe void OnMeasure (int widthMeasureSpec, int heightMeasureSpec)
		{
			if (id_onMeasure_II == IntPtr.Zero)
				id_onMeasure_II = JNIEnv.GetMethodID (class_ref, "onMeasure", "(II)V");
			// Both measure specs are passed through unchanged as packed ints.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (widthMeasureSpec);
			__args [1] = new JValue (heightMeasureSpec);

			// When a subclass override calls base.OnMeasure, GetType() differs from ThresholdType.
			// The call therefore takes the non-virtual branch and runs the Java measuring code,
			// not the override again.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_onMeasure_II, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onMeasure", "(II)V"), __args);
		}

		static Delegate cb_onTouch_Landroid_view_View_Landroid_view_MotionEvent_;

		#pragma warning disable 0169
		static Delegate GetOnTouch_Landroid_view_View_Landroid_view_MotionEvent_Handler ()
		{
			if (cb_onTouch_Landroid_view_View_Landroid_view_MotionEvent_ == null)
				cb_onTouch_Landroid_view_View_Landroid_view_MotionEvent_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_OnTouch_Landroid_view_View_Landroid_view_MotionEvent_);
			return cb_onTouch_Landroid_view_View_Landroid_view_MotionEvent_;
		}

		/// <summary>
		/// Converts the View and MotionEvent references to peers and forwards them to the virtual
		/// OnTouch. The bool it returns goes back to Java as the touch result.
		/// </summary>
		static bool n_OnTouch_Landroid_view_View_Landroid_view_MotionEvent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_v, IntPtr native_e)
		{
			global::BetterPickers.RadialTimePickers.RadialPickerLayout __this = global::Java.Lang.Object.GetObject<global::BetterPickers.RadialTimePickers.RadialPickerLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Views.View v = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_v, JniHandleOwnership.DoNotTransfer);
			global::Android.Views.MotionEvent e = global::Java.Lang.Object.GetObject<global::Android.Views.MotionEvent> (native_e, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.OnTouch (v, e);
			return __ret;
		}
		#pragma warning restore 0169

		static IntPtr id_onTouch_Landroid_view_View_Landroid_view_MotionEvent_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.zennovia.betterpickers.radialtimepicker']/class[@name='RadialPickerLayout']/method[@name='onTouch' and count(parameter)=2 and parameter[1][@type='android.view.View'] and parameter[2][@type='android.view.MotionEvent']]"
		[Register ("onTouch", "(Landroid/view/View;Landroid/view/MotionEvent;)Z", "GetOnTouch_Landroid_view_View_Landroid_view_MotionEvent_Handler")]
		public virtual unsafe bool OnTouch (global::Android.Views.View v, global::Android.Views.MotionEvent e)
		{
			if (id_onTouch_Landroid_view_View_Landroid_view_MotionEvent_ == IntPtr.Zero)
				id_onTouch_Landroid_view_View_Landroid_view_MotionEvent_ = JNIEnv.GetMethodID (class_ref, "onTouch", "(Landroid/view/View;Landroid/view/MotionEvent;)Z");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (v);
			__args [1] = new JValue (e);

			bool __ret;
			// The boolean result of the Java onTouch is returned unchanged from either branch.
			if (GetType () == ThresholdType)
				__ret = JNIEnv.CallBooleanMethod (Handle, id_onTouch_Landroid_view_View_Landroid_view_MotionEvent_, __args);
			else
				__ret = JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onTouch", "(Landroid/view/View;Landroid/view/MotionEvent;)Z"), __args);
			return __ret;
		}

		static Delegate cb_performAccessibilityAction_ILandroid_os_Bundle_;

		#pragma warning disable 0169
		static Delegate GetPerformAccessibilityAction_ILandroid_os_Bundle_Handler ()
		{
			if (cb_performAccessibilityAction_ILandroid_os_Bundle_ == null)
				cb_performAccessibilityAction_ILandroid_os_Bundle_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr, bool>) n_PerformAccessibilityAction_ILandroid_os_Bundle_);
			return cb_performAccessibilityAction_ILandroid_os_Bundle_;
		}

		/// <summary>
		/// Converts the Bundle reference to its managed peer like the other object parameters, then
		/// hands back the managed method's bool as the Java result.
		/// </summary>
		static bool n_PerformAccessibilityAction_ILandroid_os_Bundle_ (IntPtr jnienv, IntPtr native__this, int action, IntPtr native_arguments)
		{
			global::BetterPickers.RadialTimePickers.RadialPickerLayout __this = global::Java.Lang.Object.GetObject<global::BetterPickers.RadialTimePickers.RadialPickerLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.Bundle arguments = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_arguments, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.PerformAccessibilityAction (action, arguments);
			return __ret;
		}
		#pragma warning restore 0169

		static IntPtr id_performAccessibilityAction_ILandroid_os_Bundle_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.zennovia.betterpickers.radialtimepicker']/class[@name='RadialPickerLayout']/method[@name='performAccessibilityAction' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='android.os.Bundle']]"
		[Register ("performAccessibilityAction", "(ILandroid/os/Bundle;)Z", "GetPerformAccessibilityAction_ILandroid_os_Bundle_Handler")]
		public virtual unsafe bool PerformAccessibilityAction (int action, global::Android.OS.Bundle arguments)
		{
			if (id_performAccessibilityAction_ILandroid_os_Bundle_ == IntPtr.Zero)
				id_performAccessibilityAction_ILandroid_os_Bundle_ = JNIEnv.GetMethodID (class_ref, "performAccessibilityAction", "(ILandroid/os/Bundle;)Z");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (action);
			__args [1] = new JValue (arguments);

			bool __ret;
			// Returns the Java method's boolean result unchanged.
			if (GetType () == ThresholdType)
				__ret = JNIEnv.CallBooleanMethod (Handle, id_performAccessibilityAction_ILandroid_os_Bundle_, __args);
			else
				__ret = JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "performAccessibilityAction", "(ILandroid/os/Bundle;)Z"), __args);
			return __ret;
		}

		static Delegate cb_setAmOrPm_I;

		#pragma warning disable 0169
		static Delegate GetSetAmOrPm_IHandler ()
		{
			if (cb_setAmOrPm_I == null)
				cb_setAmOrPm_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetAmOrPm_I);
			return cb_setAmOrPm_I;
		}

		/// <summary>
		/// Forwards the int from Java to the managed SetAmOrPm, so a C# override receives it.
		/// </summary>
		static void n_SetAmOrPm_I (IntPtr jnienv, IntPtr native__this, int amOrPm)
		{
			global::BetterPickers.RadialTimePickers.RadialPickerLayout __this = global::Java.Lang.Object.GetObject<global::BetterPickers.RadialTimePickers.RadialPickerLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetAmOrPm (amOrPm);
		}
		#pragma warning restore 0169

		static IntPtr id_setAmOrPm_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.zennovia.betterpickers.radialtimepicker']/class[@name='RadialPickerLayout']/method[@name='setAmOrPm' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setAmOrPm", "(I)V", "GetSetAmOrPm_IHandler")]
		public virtual unsafe void SetAmOrPm (int amOrPm)
		{
			if (id_setAmOrPm_I == IntPtr.Zero)
				id_setAmOrPm_I = JNIEnv.GetMethodID (class_ref, "setAmOrPm", "(I)V");
			JValue* __args = stackalloc JValue [1];
			// The value goes to Java setAmOrPm as an int, matching the (I)V signature.
			__args [0] = new JValue (amOrPm);

			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setAmOrPm_I, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAmOrPm", "(I)V"), __args);
		}

		static Delegate cb_setCurrentItemShowing_IZ;

		#pragma warning disable 0169
		static Delegate GetSetCurrentItemShowing_IZHandler ()
		{
			if (cb_setCurrentItemShowing_IZ == null)
				cb_setCurrentItemShowing_IZ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, bool>) n_SetCurrentItemShowing_IZ);
			return cb_setCurrentItemShowing_IZ;
		}

		/// <summary>
		/// Forwards index and animate from Java to the managed override.
		/// </summary>
		static void n_SetCurrentItemShowing_IZ (IntPtr jnienv, IntPtr native__this, int index, bool animate)
		{
			global::BetterPickers.RadialTimePickers.RadialPickerLayout __this = global::Java.Lang.Object.GetObject<global::BetterPickers.RadialTimePickers.RadialPickerLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetCurrentItemShowing (index, animate);
		}
		#pragma warning restore 0169

		static IntPtr id_setCurrentItemShowing_IZ;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.zennovia.betterpickers.radialtimepicker']/class[@name='RadialPickerLayout']/method[@name='setCurrentItemShowing' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='boolean']]"
		[Register ("setCurrentItemShowing", "(IZ)V", "GetSetCurrentItemShowing_IZHandler")]
		public virtual unsafe void SetCurrentItemShowing (int index, bool animate)
		{
			if (id_setCurrentItemShowing_IZ == IntPtr.Zero)
				id_setCurrentItemShowing_IZ = JNIEnv.GetMethodID (class_ref, "setCurrentItemShowing", "(IZ)V");
			JValue* __args = stackalloc JValue [2];
			// Slot 0 holds index and slot 1 holds animate. For example, SetCurrentItemShowing(1,
			// true) calls (IZ)V with 1 and true.
			__args [0] = new JValue (index);
			__args [1] = new JValue (animate);

			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setCurrentItemShowing_IZ, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCurrentItemShowing", "(IZ)V"), __args);
		}

		static Delegate cb_setOnValueSelectedListener_Lcom_zennovia_betterpickers_radialtimepicker_RadialPickerLayout_OnValueSelectedListener_;

		#pragma warning disable 0169
		static Delegate GetSetOnValueSelectedListener_Lcom_zennovia_betterpickers_radialtimepicker_RadialPickerLayout_OnValueSelectedListener_Handler ()
		{
			if (cb_setOnValueSelectedListener_Lcom_zennovia_betterpickers_radialtimepicker_RadialPickerLayout_OnValueSelectedListener_ == null)
				cb_setOnValueSelectedListener_Lcom_zennovia_betterpickers_radialtimepicker_RadialPickerLayout_OnValueSelectedListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnValueSelectedListener_Lcom_zennovia_betterpickers_radialtimepicker_RadialPickerLayout_OnValueSelectedListener_);
			return cb_setOnValueSelectedListener_Lcom_zennovia_betterpickers_radialtimepicker_RadialPickerLayout_OnValueSelectedListener_;
		}

		/// <summary>
		/// GetObject for the interface type returns the existing peer for a managed listener. For a
		/// plain Java object, it builds the invoker named in the interface's Register attribute.
		/// </summary>
		static void n_SetOnValueSelectedListener_Lcom_zennovia_betterpickers_radialtimepicker_RadialPickerLayout_OnValueSelectedListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			global::BetterPickers.RadialTimePickers.RadialPickerLayout __this = global::Java.Lang.Object.GetObject<global::BetterPickers.RadialTimePickers.RadialPickerLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::BetterPickers.RadialTimePickers.RadialPickerLayout.IOnValueSelectedListener listener = global::Java.Lang.Object.GetObject<global::BetterPickers.RadialTimePickers.RadialPickerLayout.IOnValueSelectedListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.SetOnValueSelectedListener (listener);
		}
		#pragma warning restore 0169

		static IntPtr id_setOnValueSelectedListener_Lcom_zennovia_betterpickers_radialtimepicker_RadialPickerLayout_OnValueSelectedListener_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.zennovia.betterpickers.radialtimepicker']/class[@name='RadialPickerLayout']/method[@name='setOnValueSelectedListener' and count(parameter)=1 and parameter[1][@type='com.zennovia.betterpickers.radialtimepicker.RadialPickerLayout.OnValueSelectedListener']]"
		[Register ("setOnValueSelectedListener", "(Lcom/zennovia/betterpickers/radialtimepicker/RadialPickerLayout$OnValueSelectedListener;)V", "GetSetOnValueSelectedListener_Lcom_zennovia_betterpickers_radialtimepicker_RadialPickerLayout_OnValueSelectedListener_Handler")]
		public virtual unsafe void SetOnValueSelectedListener (global::BetterPickers.RadialTimePickers.RadialPickerLayout.IOnValueSelectedListener listener)
		{
			if (id_setOnValueSelectedListener_Lcom_zennovia_betterpickers_radialtimepicker_RadialPickerLayout_OnValueSelectedListener_ == IntPtr.Zero)
				id_setOnValueSelectedListener_Lcom_zennovia_betterpickers_radialtimepicker_RadialPickerLayout_OnValueSelectedListener_ = JNIEnv.GetMethodID (class_ref, "setOnValueSelectedListener", "(Lcom/zennovia/betterpickers/radialtimepicker/RadialPickerLayout$OnValueSelectedListener;)V");
			JValue* __args = stackalloc JValue [1];
			// The ValueSelected event below passes its implementor through this method.
			__args [0] = new JValue (listener);

			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setOnValueSelectedListener_Lcom_zennovia_betterpickers_radialtimepicker_RadialPickerLayout_OnValueSelectedListener_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOnValueSelectedListener", "(Lcom/zennovia/betterpickers/radialtimepicker/RadialPickerLayout$OnValueSelectedListener;)V"), __args);
		}

		static Delegate cb_setTime_II;

		#pragma warning disable 0169
		static Delegate GetSetTime_IIHandler ()
		{
			if (cb_setTime_II == null)
				cb_setTime_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int>) n_SetTime_II);
			return cb_setTime_II;
		}

		/// <summary>
		/// Forwards hours and minutes from Java to the managed SetTime override.
		/// </summary>
		static void n_SetTime_II (IntPtr jnienv, IntPtr native__this, int hours, int minutes)
		{
			global::BetterPickers.RadialTimePickers.RadialPickerLayout __this = global::Java.Lang.Object.GetObject<global::BetterPickers.RadialTimePickers.RadialPickerLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetTime (hours, minutes);
		}
		#pragma warning restore 0169

		static IntPtr id_setTime_II;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.zennovia.betterpickers.radialtimepicker']/class[@name='RadialPickerLayout']/method[@name='setTime' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("setTime", "(II)V", "GetSetTime_IIHandler")]
		public virtual unsafe void SetTime (int hours, int minutes)
		{
			if (id_setTime_II == IntPtr.Zero)
				id_setTime_II = JNIEnv.GetMethodID (class_ref, "setTime", "(II)V");
			JValue* __args = stackalloc JValue [2];
			// The two ints go into slots in signature order. SetTime(14, 30) places 14 in slot 0
			// and 30 in slot 1 for the (II)V call.
			__args [0] = new JValue (hours);
			__args [1] = new JValue (minutes);

			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setTime_II, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setTime", "(II)V"), __args);
		}

		static Delegate cb_trySettingInputEnabled_Z;

		#pragma warning disable 0169
		static Delegate GetTrySettingInputEnabled_ZHandler ()
		{
			if (cb_trySettingInputEnabled_Z == null)
				cb_trySettingInputEnabled_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, bool>) n_TrySettingInputEnabled_Z);
			return cb_trySettingInputEnabled_Z;
		}

		/// <summary>
		/// Forwards the flag to the managed override and returns its bool to Java.
		/// </summary>
		static bool n_TrySettingInputEnabled_Z (IntPtr jnienv, IntPtr native__this, bool inputEnabled)
		{
			global::BetterPickers.RadialTimePickers.RadialPickerLayout __this = global::Java.Lang.Object.GetObject<global::BetterPickers.RadialTimePickers.RadialPickerLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.TrySettingInputEnabled (inputEnabled);
			return __ret;
		}
		#pragma warning restore 0169

		static IntPtr id_trySettingInputEnabled_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.zennovia.betterpickers.radialtimepicker']/class[@name='RadialPickerLayout']/method[@name='trySettingInputEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("trySettingInputEnabled", "(Z)Z", "GetTrySettingInputEnabled_ZHandler")]
		public virtual unsafe bool TrySettingInputEnabled (bool inputEnabled)
		{
			if (id_trySettingInputEnabled_Z == IntPtr.Zero)
				id_trySettingInputEnabled_Z = JNIEnv.GetMethodID (class_ref, "trySettingInputEnabled", "(Z)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (inputEnabled);

			// Each branch returns the Java boolean directly.
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod (Handle, id_trySettingInputEnabled_Z, __args);
			else
				return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "trySettingInputEnabled", "(Z)Z"), __args);
		}

		/// <summary>
		/// Holds the implementor created for ValueSelected through a WeakReference. EventHelper
		/// reads and updates it through the ref, so this field alone does not keep the implementor
		/// alive.
		/// </summary>
		WeakReference weak_implementor_SetOnValueSelectedListener;

		public event EventHandler<ValueSelectedEventArgs> ValueSelected {
			add {
				// On add, EventHelper reuses the implementor still held by the weak field or
				// creates one with __CreateIOnValueSelectedListenerImplementor. A new implementor
				// is passed to SetOnValueSelectedListener. The handler is then appended to the
				// implementor's Handler delegate.
				global::Java.Interop.EventHelper.AddEventHandler<global::BetterPickers.RadialTimePickers.RadialPickerLayout.IOnValueSelectedListener, global::BetterPickers.RadialTimePickers.RadialPickerLayout.IOnValueSelectedListenerImplementor> (ref weak_implementor_SetOnValueSelectedListener, __CreateIOnValueSelectedListenerImplementor, SetOnValueSelectedListener, __h => __h.Handler += value);
			}
			remove {
				// On remove, the handler is taken off the implementor's delegate. Once __IsEmpty
				// reports no handlers left, SetOnValueSelectedListener(null) detaches the listener
				// on the Java side.
				global::Java.Interop.EventHelper.RemoveEventHandler<global::BetterPickers.RadialTimePickers.RadialPickerLayout.IOnValueSelectedListener, global::BetterPickers.RadialTimePickers.RadialPickerLayout.IOnValueSelectedListenerImplementor>(ref weak_implementor_SetOnValueSelectedListener, global::BetterPickers.RadialTimePickers.RadialPickerLayout.IOnValueSelectedListenerImplementor.__IsEmpty, __v => SetOnValueSelectedListener (null), __h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// EventHelper calls this factory. Passing this makes the layout the sender of every
		/// ValueSelected event.
		/// </summary>
		IOnValueSelectedListenerImplementor __CreateIOnValueSelectedListenerImplementor ()
		{
			return new IOnValueSelectedListenerImplementor (this);
		}

		/// <summary>
		/// Wraps a Java object that implements the listener interface, so managed code can call it
		/// through IOnValueSelectedListener. No Java class is produced for this invoker.
		/// </summary>
		[global::Android.Runtime.Register ("com/zennovia/betterpickers/radialtimepicker/RadialPickerLayout$OnValueSelectedListener", DoNotGenerateAcw=true)]
		internal class IOnValueSelectedListenerInvoker : global::Java.Lang.Object, IOnValueSelectedListener {

			/// <summary>
			/// Static reference to the interface class, looked up when the invoker type is first
			/// used. Validate uses it for instance checks.
			/// </summary>
			static IntPtr java_class_ref = JNIEnv.FindClass ("com/zennovia/betterpickers/radialtimepicker/RadialPickerLayout$OnValueSelectedListener");

			/// <summary>
			/// Per-instance global reference to the wrapped object's actual class, which may be any
			/// class implementing the interface. Method IDs are resolved against it.
			/// </summary>
			IntPtr class_ref;
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (IOnValueSelectedListenerInvoker); }
			}

			/// <summary>
			/// Converts a handle to the interface by asking the runtime for the existing peer or a
			/// new one. The new modifier hides the base GetObject.
			/// </summary>
			public static new RadialPickerLayout.IOnValueSelectedListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<RadialPickerLayout.IOnValueSelectedListener> (handle, transfer);
			}

			/// <summary>
			/// Runs before the base constructor stores the handle, so an object of the wrong kind
			/// is rejected before a peer exists. The InvalidCastException names the object's actual
			/// Java class.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
								JNIEnv.GetClassNameFromInstance (handle), "com.zennovia.betterpickers.radialtimepicker.RadialPickerLayout.OnValueSelectedListener"));
				return handle;
			}

			/// <summary>
			/// Deletes the global class reference and sets it to zero, so a second Dispose skips
			/// the delete. The base then releases the object handle.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IOnValueSelectedListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass returns a local reference. It is promoted to a global one that
				// stays valid across later JNI calls, then the local one is deleted.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			static Delegate cb_onValueSelected_IIZ;
			#pragma warning disable 0169
			static Delegate GetOnValueSelected_IIZHandler ()
			{
				if (cb_onValueSelected_IIZ == null)
					cb_onValueSelected_IIZ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int, bool>) n_OnValueSelected_IIZ);
				return cb_onValueSelected_IIZ;
			}

			/// <summary>
			/// Java calls this on a managed implementation of the interface. It finds the peer and
			/// forwards p0, p1 and p2 unchanged.
			/// </summary>
			static void n_OnValueSelected_IIZ (IntPtr jnienv, IntPtr native__this, int p0, int p1, bool p2)
			{
				global::BetterPickers.RadialTimePickers.RadialPickerLayout.IOnValueSelectedListener __this = global::Java.Lang.Object.GetObject<global::BetterPickers.RadialTimePickers.RadialPickerLayout.IOnValueSelectedListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnValueSelected (p0, p1, p2);
			}
			#pragma warning restore 0169

			/// <summary>
			/// An instance field, not a static one, because the ID is resolved against this
			/// object's own class in class_ref, and that class can differ between wrapped objects.
			/// </summary>
			IntPtr id_onValueSelected_IIZ;
			public unsafe void OnValueSelected (int p0, int p1, bool p2)
			{
				if (id_onValueSelected_IIZ == IntPtr.Zero)
					id_onValueSelected_IIZ = JNIEnv.GetMethodID (class_ref, "onValueSelected", "(IIZ)V");
				// Three slots in (IIZ)V order. For example, OnValueSelected(2, 30, true) sends 2,
				// 30 and true. The invoker only proxies a Java object, so it always makes a plain
				// virtual call.
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				JNIEnv.CallVoidMethod (Handle, id_onValueSelected_IIZ, __args);
			}

		}

		/// <summary>
		/// The implementor builds this event data from the three callback values. The values are
		/// stored as given, with no checking or conversion, and stay read-only after construction.
		/// </summary>
		public class ValueSelectedEventArgs : EventArgs
		{
			public ValueSelectedEventArgs (int p0, int p1, bool p2)
			{
				this.p0 = p0;
				this.p1 = p1;
				this.p2 = p2;
			}

			public int P0 {
				get {return p0;}
			}
			int p0;

			public int P1 {
				get {return p1;}
			}
			int p1;

			public bool P2 {
				get {return p2;}
			}
			bool p2;
		}

		/// <summary>
		/// Registered under its own Java class name. That Java class implements the listener and
		/// forwards onValueSelected to the managed OnValueSelected below.
		/// </summary>
		[global::Android.Runtime.Register ("mono/com/zennovia/betterpickers/radialtimepicker/RadialPickerLayout_OnValueSelectedListenerImplementor")]
		internal sealed class IOnValueSelectedListenerImplementor : global::Java.Lang.Object, IOnValueSelectedListener {

			/// <summary>
			/// Raised as the sender of each event. The layout passes itself through the factory.
			/// </summary>
			object sender;

			/// <summary>
			/// Creates the Java side by class name with the no-argument constructor and binds the
			/// handle before finishing construction. Only then is the sender recorded.
			/// </summary>
			public IOnValueSelectedListenerImplementor (object sender)
				: base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/zennovia/betterpickers/radialtimepicker/RadialPickerLayout_OnValueSelectedListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
				this.sender = sender;
			}

			/// <summary>
			/// The multicast delegate that the event accessors add to and remove from. A null value
			/// means no managed handlers are attached.
			/// </summary>
			public EventHandler<ValueSelectedEventArgs> Handler;
			public void OnValueSelected (int p0, int p1, bool p2)
			{
				// Copied to a local first, so a handler removed on another thread between the null
				// check and the call cannot make the call hit null.
				var __h = Handler;
				if (__h != null)
					__h (sender, new ValueSelectedEventArgs(p0,p1,p2));
			}

			/// <summary>
			/// EventHelper uses this check to decide when the last handler is gone and the listener
			/// should be unregistered.
			/// </summary>
			internal static bool __IsEmpty (IOnValueSelectedListenerImplementor value)
			{
				return value.Handler == null;
			}
		}

		/// <summary>
		/// Managed form of the Java listener interface. The third Register argument names the
		/// invoker type that wraps Java objects implementing it.
		/// </summary>
		[global::Android.Runtime.Register ("com/zennovia/betterpickers/radialtimepicker/RadialPickerLayout$OnValueSelectedListener", "", "BetterPickers.RadialTimePickers.RadialPickerLayout/IOnValueSelectedListenerInvoker")]
		public interface IOnValueSelectedListener : IJavaObject, IDisposable {

			/// <summary>
			/// The handler string names both the callback method and the invoker type that holds
			/// it. This lets a managed class implementing the interface receive calls from Java.
			/// </summary>
			[global::Android.Runtime.Register ("onValueSelected", "(IIZ)V", "GetOnValueSelected_IIZHandler:BetterPickers.RadialTimePickers.RadialPickerLayout/IOnValueSelectedListenerInvoker, BetterPickers")]
			void OnValueSelected (int p0, int p1, bool p2);

		}

	}
}
