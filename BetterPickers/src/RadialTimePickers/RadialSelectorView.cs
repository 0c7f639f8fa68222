/*
 * Exposes a Java view class to C#, so managed code can call its selection, drawing and animation
 * methods and Java can call back into C# overrides of them. Each bound member works the same way:
 * a JNI method ID is cached in a static field on first use, and the call goes through JNI on the
 * object's Handle. For calls from Java into C#, an n_ method is reached through a delegate that a
 * Get...Handler method creates once and keeps in a static field. Calls on an object whose type is
 * exactly RadialSelectorView dispatch virtually, while calls on a C# subclass go nonvirtually to
 * the Java class's own code. An instance needs its Java peer (Handle), which the constructors set
 * up, before any member is used.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;


namespace BetterPickers.RadialTimePickers {
	/// <summary>
	/// DoNotGenerateAcw=true tells Xamarin.Android not to emit a Java wrapper class for this type,
	/// because the Java class named here already exists in the library.
	/// </summary>
	[global::Android.Runtime.Register ("com/zennovia/betterpickers/radialtimepicker/RadialSelectorView", DoNotGenerateAcw=true)]
	public class RadialSelectorView : global::Android.Views.View {
		/// <summary>
		/// Holds the JNI class reference once FindClass has filled it; it is shared by all
		/// instances and hides the base View field of the same name.
		/// </summary>
		internal static new IntPtr java_class_handle;
		/// <summary>
		/// FindClass looks the class up only while java_class_handle is zero and stores the result
		/// through the ref, so later reads reuse it.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/zennovia/betterpickers/radialtimepicker/RadialSelectorView", ref java_class_handle);
			}
		}

		/// <summary>
		/// Every member compares GetType() against ThresholdType and, when they differ, makes
		/// nonvirtual calls against this class reference.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// When GetType() equals this type, the object is exactly RadialSelectorView, so ordinary
		/// virtual JNI dispatch is used.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (RadialSelectorView); }
		}

		/// <summary>
		/// Lets the runtime wrap an already existing Java object; transfer says whether this
		/// wrapper takes over the JNI reference.
		/// </summary>
		protected RadialSelectorView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached constructor ID, filled only on the constructor path where the object is exactly
		/// RadialSelectorView.
		/// </summary>
		static IntPtr id_ctor_Landroid_content_Context_;

		/// <summary>
		/// cb_ fields hold the delegate handed to Java for overrides, and id_ fields hold the JNI
		/// method ID; both are static and filled lazily.
		/// </summary>
		static Delegate cb_getDisappearAnimator;
		static IntPtr id_getDisappearAnimator;
		public virtual unsafe global::NineOldAndroids.Animation.ObjectAnimator DisappearAnimator {
			[Register ("getDisappearAnimator", "()Lcom/nineoldandroids/animation/ObjectAnimator;", "GetGetDisappearAnimatorHandler")]
			get {
				if (id_getDisappearAnimator == IntPtr.Zero)
					id_getDisappearAnimator = JNIEnv.GetMethodID (class_ref, "getDisappearAnimator", "()Lcom/nineoldandroids/animation/ObjectAnimator;");

				// For a C# subclass the call is made nonvirtually on the Java class, so Java runs
				// its own getDisappearAnimator instead of dispatching back into a managed
				// override, which would loop; the ID in that branch is looked up again on every
				// call.
				if (this.GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::NineOldAndroids.Animation.ObjectAnimator> (JNIEnv.CallObjectMethod (Handle, id_getDisappearAnimator), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::NineOldAndroids.Animation.ObjectAnimator> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDisappearAnimator", "()Lcom/nineoldandroids/animation/ObjectAnimator;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Runs when Java calls getDisappearAnimator on an object with a managed peer;
		/// DoNotTransfer because Java still owns native__this, and ToLocalJniHandle hands Java a
		/// fresh local reference to the managed result.
		/// </summary>
		static IntPtr n_GetDisappearAnimator (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<RadialSelectorView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).DisappearAnimator);
		}

		/// <summary>
		/// Named in the Register attribute above; it creates the delegate on the first request and
		/// returns that same delegate afterwards.
		/// </summary>
		static Delegate GetGetDisappearAnimatorHandler ()
		{
			if (cb_getDisappearAnimator == null)
				cb_getDisappearAnimator = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDisappearAnimator);
			return cb_getDisappearAnimator;
		}

		static Delegate cb_hasOverlappingRendering;
		static IntPtr id_hasOverlappingRendering;
		/// <summary>
		/// Follows the DisappearAnimator pattern, but the boolean comes back directly, with no
		/// object wrapping or reference ownership.
		/// </summary>
		public virtual unsafe bool HasOverlappingRendering {
			[Register ("hasOverlappingRendering", "()Z", "GetHasOverlappingRenderingHandler")]
			get {
				if (id_hasOverlappingRendering == IntPtr.Zero)
					id_hasOverlappingRendering = JNIEnv.GetMethodID (class_ref, "hasOverlappingRendering", "()Z");

				if (this.GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_hasOverlappingRendering);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "hasOverlappingRendering", "()Z"));
			}
		}

		/// <summary>
		/// Java-to-managed entry for hasOverlappingRendering; the bool passes through unchanged.
		/// </summary>
		static bool n_HasOverlappingRendering (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<RadialSelectorView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).HasOverlappingRendering;
		}

		static Delegate GetHasOverlappingRenderingHandler ()
		{
			if (cb_hasOverlappingRendering == null)
				cb_hasOverlappingRendering = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_HasOverlappingRendering);
			return cb_hasOverlappingRendering;
		}

		static Delegate cb_getReappearAnimator;
		static IntPtr id_getReappearAnimator;
		/// <summary>
		/// Same path as DisappearAnimator; TransferLocalRef makes the returned wrapper own the
		/// local reference Java returned.
		/// </summary>
		public virtual unsafe global::NineOldAndroids.Animation.ObjectAnimator ReappearAnimator {
			[Register ("getReappearAnimator", "()Lcom/nineoldandroids/animation/ObjectAnimator;", "GetGetReappearAnimatorHandler")]
			get {
				if (id_getReappearAnimator == IntPtr.Zero)
					id_getReappearAnimator = JNIEnv.GetMethodID (class_ref, "getReappearAnimator", "()Lcom/nineoldandroids/animation/ObjectAnimator;");

				if (this.GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::NineOldAndroids.Animation.ObjectAnimator> (JNIEnv.CallObjectMethod (Handle, id_getReappearAnimator), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::NineOldAndroids.Animation.ObjectAnimator> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getReappearAnimator", "()Lcom/nineoldandroids/animation/ObjectAnimator;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Java-to-managed entry; the managed animator goes back to Java as a new local reference.
		/// </summary>
		static IntPtr n_GetReappearAnimator (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<RadialSelectorView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ReappearAnimator);
		}

		static Delegate GetGetReappearAnimatorHandler ()
		{
			if (cb_getReappearAnimator == null)
				cb_getReappearAnimator = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetReappearAnimator);
			return cb_getReappearAnimator;
		}

		/// <summary>
		/// Fields for the four-argument overload; the names encode the JNI signature.
		/// </summary>
		static Delegate cb_getDegreesFromCoords_FFZarrayLjava_lang_Boolean_;
		static IntPtr id_getDegreesFromCoords_FFZarrayLjava_lang_Boolean_;
		[Register ("getDegreesFromCoords", "(FFZ[Ljava/lang/Boolean;)I", "GetGetDegreesFromCoords_FFZarrayLjava_lang_Boolean_Handler")]
		public virtual unsafe int GetDegreesFromCoords (float pointX, float pointY, bool forceLegal, global::Java.Lang.Boolean[] isInnerCircle)
		{
			if (id_getDegreesFromCoords_FFZarrayLjava_lang_Boolean_ == IntPtr.Zero)
				id_getDegreesFromCoords_FFZarrayLjava_lang_Boolean_ = JNIEnv.GetMethodID (class_ref, "getDegreesFromCoords", "(FFZ[Ljava/lang/Boolean;)I");
			// The managed array is copied into a new Java array because JNI can pass only Java
			// objects; isInnerCircle works as an out parameter the Java method may write into.
			IntPtr native_isInnerCircle = JNIEnv.NewArray (isInnerCircle);
			try {
				// Arguments go in signature order (FFZ[Ljava/lang/Boolean;): two floats, a
				// boolean, then the array handle.
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (pointX);
				__args [1] = new JValue (pointY);
				__args [2] = new JValue (forceLegal);
				__args [3] = new JValue (native_isInnerCircle);
				int __ret;
				if (this.GetType () == ThresholdType)
					__ret =  JNIEnv.CallIntMethod (Handle, id_getDegreesFromCoords_FFZarrayLjava_lang_Boolean_, __args);
				else
					__ret =  JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDegreesFromCoords", "(FFZ[Ljava/lang/Boolean;)I"), __args);
				return __ret;
			} finally {
				// Running in finally copies Java's writes back to the caller's array even if the
				// call throws, then frees the local reference; a null array skips both steps.
				if (isInnerCircle != null) {
					JNIEnv.CopyArray (native_isInnerCircle, isInnerCircle);
					JNIEnv.DeleteLocalRef (native_isInnerCircle);
				}
			}
		}

		/// <summary>
		/// Wraps the Java array as a managed array so an override sees its contents, then copies
		/// the override's writes back so the Java caller sees, say, an element the override set to
		/// true.
		/// </summary>
		static int n_GetDegreesFromCoords_FFZarrayLjava_lang_Boolean_ (IntPtr jnienv, IntPtr native__this, float pointX, float pointY, bool forceLegal, IntPtr native_isInnerCircle)
		{
			RadialSelectorView __this = global::Java.Lang.Object.GetObject<RadialSelectorView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Boolean[] isInnerCircle = (global::Java.Lang.Boolean[]) JNIEnv.GetArray (native_isInnerCircle, JniHandleOwnership.DoNotTransfer, typeof (global::Java.Lang.Boolean));
			int __ret = __this.GetDegreesFromCoords (pointX, pointY, forceLegal, isInnerCircle);
			if (isInnerCircle != null)
				JNIEnv.CopyArray (isInnerCircle, native_isInnerCircle);
			return __ret;
		}

		/// <summary>
		/// Delegate type matches n_GetDegreesFromCoords: env, this, two floats, a bool, an array
		/// handle, returning int.
		/// </summary>
		static Delegate GetGetDegreesFromCoords_FFZarrayLjava_lang_Boolean_Handler ()
		{
			if (cb_getDegreesFromCoords_FFZarrayLjava_lang_Boolean_ == null)
				cb_getDegreesFromCoords_FFZarrayLjava_lang_Boolean_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float, float, bool, IntPtr, int>) n_GetDegreesFromCoords_FFZarrayLjava_lang_Boolean_);
			return cb_getDegreesFromCoords_FFZarrayLjava_lang_Boolean_;
		}

		static Delegate cb_initialize_Landroid_content_Context_ZZZIZ;
		static IntPtr id_initialize_Landroid_content_Context_ZZZIZ;
		/// <summary>
		/// Arguments must follow (Landroid/content/Context;ZZZIZ): context, three booleans, the int
		/// selectionDegrees, then the final boolean isInnerCircle.
		/// </summary>
		[Register ("initialize", "(Landroid/content/Context;ZZZIZ)V", "GetInitialize_Landroid_content_Context_ZZZIZHandler")]
		public virtual unsafe void Initialize (global::Android.Content.Context context, bool is24HourMode, bool hasInnerCircle, bool disappearsOut, int selectionDegrees, bool isInnerCircle)
		{
			if (id_initialize_Landroid_content_Context_ZZZIZ == IntPtr.Zero)
				id_initialize_Landroid_content_Context_ZZZIZ = JNIEnv.GetMethodID (class_ref, "initialize", "(Landroid/content/Context;ZZZIZ)V");
			// Six slots, one per Java parameter; context is passed as its JNI reference.
			JValue* __args = stackalloc JValue [6];
			__args [0] = new JValue (context);
			__args [1] = new JValue (is24HourMode);
			__args [2] = new JValue (hasInnerCircle);
			__args [3] = new JValue (disappearsOut);
			__args [4] = new JValue (selectionDegrees);
			__args [5] = new JValue (isInnerCircle);
			if (this.GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_initialize_Landroid_content_Context_ZZZIZ, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "initialize", "(Landroid/content/Context;ZZZIZ)V"), __args);
		}

		/// <summary>
		/// Both this and context are wrapped with DoNotTransfer, so the wrappers do not release
		/// references Java still owns.
		/// </summary>
		static void n_Initialize_Landroid_content_Context_ZZZIZ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, bool is24HourMode, bool hasInnerCircle, bool disappearsOut, int selectionDegrees, bool isInnerCircle)
		{
			RadialSelectorView __this = global::Java.Lang.Object.GetObject<RadialSelectorView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			__this.Initialize (context, is24HourMode, hasInnerCircle, disappearsOut, selectionDegrees, isInnerCircle);
		}

		static Delegate GetInitialize_Landroid_content_Context_ZZZIZHandler ()
		{
			if (cb_initialize_Landroid_content_Context_ZZZIZ == null)
				cb_initialize_Landroid_content_Context_ZZZIZ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, bool, bool, bool, int, bool>) n_Initialize_Landroid_content_Context_ZZZIZ);
			return cb_initialize_Landroid_content_Context_ZZZIZ;
		}

		static Delegate cb_onDraw_Landroid_graphics_Canvas_;
		static IntPtr id_onDraw_Landroid_graphics_Canvas_;
		/// <summary>
		/// Lets C# code call or override the Java onDraw; a subclass override reaches Java's
		/// drawing through the nonvirtual branch.
		/// </summary>
		[Register ("onDraw", "(Landroid/graphics/Canvas;)V", "GetOnDraw_Landroid_graphics_Canvas_Handler")]
		public virtual unsafe void OnDraw (global::Android.Graphics.Canvas canvas)
		{
			if (id_onDraw_Landroid_graphics_Canvas_ == IntPtr.Zero)
				id_onDraw_Landroid_graphics_Canvas_ = JNIEnv.GetMethodID (class_ref, "onDraw", "(Landroid/graphics/Canvas;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (canvas);
			if (this.GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_onDraw_Landroid_graphics_Canvas_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onDraw", "(Landroid/graphics/Canvas;)V"), __args);
		}

		/// <summary>
		/// Java-to-managed entry for onDraw; the canvas is wrapped without taking its reference.
		/// </summary>
		static void n_OnDraw_Landroid_graphics_Canvas_ (IntPtr jnienv, IntPtr native__this, IntPtr native_canvas)
		{
			RadialSelectorView __this = global::Java.Lang.Object.GetObject<RadialSelectorView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.Canvas canvas = global::Java.Lang.Object.GetObject<global::Android.Graphics.Canvas> (native_canvas, JniHandleOwnership.DoNotTransfer);
			__this.OnDraw (canvas);
		}

		static Delegate GetOnDraw_Landroid_graphics_Canvas_Handler ()
		{
			if (cb_onDraw_Landroid_graphics_Canvas_ == null)
				cb_onDraw_Landroid_graphics_Canvas_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnDraw_Landroid_graphics_Canvas_);
			return cb_onDraw_Landroid_graphics_Canvas_;
		}

		static Delegate cb_setAnimationRadiusMultiplier_F;
		static IntPtr id_setAnimationRadiusMultiplier_F;
		/// <summary>
		/// Passes the float to the Java setter unchanged.
		/// </summary>
		[Register ("setAnimationRadiusMultiplier", "(F)V", "GetSetAnimationRadiusMultiplier_FHandler")]
		public virtual unsafe void SetAnimationRadiusMultiplier (float animationRadiusMultiplier)
		{
			if (id_setAnimationRadiusMultiplier_F == IntPtr.Zero)
				id_setAnimationRadiusMultiplier_F = JNIEnv.GetMethodID (class_ref, "setAnimationRadiusMultiplier", "(F)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (animationRadiusMultiplier);
			if (this.GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setAnimationRadiusMultiplier_F, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAnimationRadiusMultiplier", "(F)V"), __args);
		}

		/// <summary>
		/// Java-to-managed entry forwarding the float to SetAnimationRadiusMultiplier.
		/// </summary>
		static void n_SetAnimationRadiusMultiplier_F (IntPtr jnienv, IntPtr native__this, float animationRadiusMultiplier)
		{
			global::Java.Lang.Object.GetObject<RadialSelectorView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).SetAnimationRadiusMultiplier (animationRadiusMultiplier);
		}

		static Delegate GetSetAnimationRadiusMultiplier_FHandler ()
		{
			if (cb_setAnimationRadiusMultiplier_F == null)
				cb_setAnimationRadiusMultiplier_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetAnimationRadiusMultiplier_F);
			return cb_setAnimationRadiusMultiplier_F;
		}

		static Delegate cb_setSelection_IZZ;
		static IntPtr id_setSelection_IZZ;
		/// <summary>
		/// Arguments go in (IZZ) order: the int selectionDegrees, then isInnerCircle, then
		/// forceDrawDot.
		/// </summary>
		[Register ("setSelection", "(IZZ)V", "GetSetSelection_IZZHandler")]
		public virtual unsafe void SetSelection (int selectionDegrees, bool isInnerCircle, bool forceDrawDot)
		{
			if (id_setSelection_IZZ == IntPtr.Zero)
				id_setSelection_IZZ = JNIEnv.GetMethodID (class_ref, "setSelection", "(IZZ)V");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (selectionDegrees);
			__args [1] = new JValue (isInnerCircle);
			__args [2] = new JValue (forceDrawDot);
			if (this.GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setSelection_IZZ, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSelection", "(IZZ)V"), __args);
		}

		/// <summary>
		/// Java-to-managed entry forwarding all three values to SetSelection.
		/// </summary>
		static void n_SetSelection_IZZ (IntPtr jnienv, IntPtr native__this, int selectionDegrees, bool isInnerCircle, bool forceDrawDot)
		{
			global::Java.Lang.Object.GetObject<RadialSelectorView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).SetSelection (selectionDegrees, isInnerCircle, forceDrawDot);
		}

		static Delegate GetSetSelection_IZZHandler ()
		{
			if (cb_setSelection_IZZ == null)
				cb_setSelection_IZZ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, bool, bool>) n_SetSelection_IZZ);
			return cb_setSelection_IZZ;
		}

		/// <summary>
		/// The empty connector means Java has no managed callback for this constructor.
		/// </summary>
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe RadialSelectorView (global::Android.Content.Context context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means the Java peer already exists, so no second Java object is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (context);
			// For a C# subclass the Java instance is created from GetType(), so the Java object is
			// of the subclass's own Java type rather than the library class.
			if (GetType () != typeof (RadialSelectorView)) {
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;)V", __args),
						JniHandleOwnership.TransferLocalRef);
				// Creation is split: StartCreateInstance allocates the object and SetHandle links
				// it to this wrapper, and only then does FinishCreateInstance run the Java
				// constructor, so callbacks during construction find the managed peer.
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;)V", __args);
				return;
			}

			// The exact-type path uses the cached constructor ID against class_ref, looked up
			// once.
			if (id_ctor_Landroid_content_Context_ == IntPtr.Zero)
				id_ctor_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;)V");
			SetHandle (
					global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_, __args);
		}
	}
}
