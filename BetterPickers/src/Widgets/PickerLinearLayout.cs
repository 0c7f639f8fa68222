/*
 * Binds the Java PickerLinearLayout, a LinearLayout with a virtual getViewAt(int) that returns a
 * View. GetViewAt calls into Java. A managed subclass may override it, and Java then reaches the
 * override through the delegate from GetGetViewAt_IHandler, named in the method's Register
 * attribute. Class and method handles are cached in static fields after their first lookup.
 */
using System;
using Android.Runtime;

namespace BetterPickers.Widgets {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.zennovia.betterpickers.widget']/class[@name='PickerLinearLayout']"
	[global::Android.Runtime.Register ("com/zennovia/betterpickers/widget/PickerLinearLayout", DoNotGenerateAcw=true)]
	public class PickerLinearLayout : global::Android.Widget.LinearLayout {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/zennovia/betterpickers/widget/PickerLinearLayout", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (PickerLinearLayout); }
		}

		protected PickerLinearLayout (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static Delegate cb_getViewAt_I;
#pragma warning disable 0169
		static Delegate GetGetViewAt_IHandler ()
		{
			if (cb_getViewAt_I == null)
				cb_getViewAt_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetViewAt_I);
			return cb_getViewAt_I;
		}

		/// <summary>
		/// Wraps the Java object and calls the managed GetViewAt, so a subclass override runs. The
		/// View is returned as a new local reference for Java to own.
		/// </summary>
		static IntPtr n_GetViewAt_I (IntPtr jnienv, IntPtr native__this, int index)
		{
			global::BetterPickers.Widgets.PickerLinearLayout __this = global::Java.Lang.Object.GetObject<global::BetterPickers.Widgets.PickerLinearLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetViewAt (index));
		}
#pragma warning restore 0169

		static IntPtr id_getViewAt_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.zennovia.betterpickers.widget']/class[@name='PickerLinearLayout']/method[@name='getViewAt' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getViewAt", "(I)Landroid/view/View;", "GetGetViewAt_IHandler")]
		public virtual unsafe global::Android.Views.View GetViewAt (int index)
		{
			if (id_getViewAt_I == IntPtr.Zero)
				id_getViewAt_I = JNIEnv.GetMethodID (class_ref, "getViewAt", "(I)Landroid/view/View;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (index);
			// On the exact type, a normal virtual call is made. For a managed subclass, the Java
			// implementation is called non-virtually, so base.GetViewAt inside an override does
			// not dispatch back into that override and recurse.
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::Android.Views.View> (JNIEnv.CallObjectMethod (Handle, id_getViewAt_I, __args), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::Android.Views.View> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getViewAt", "(I)Landroid/view/View;"), __args), JniHandleOwnership.TransferLocalRef);
		}
	}
}
