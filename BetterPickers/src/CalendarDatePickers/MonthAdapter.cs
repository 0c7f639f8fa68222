/*
 * Binds the Java MonthAdapter class so that a managed subclass can supply month views. Java calls
 * createMonthView, and the registered handler delegate routes that call into n_CreateMonthView.
 * That method invokes the abstract managed CreateMonthView and returns the resulting view to Java
 * as a JNI handle. CalendarDay is a bare wrapper that has only the handle constructor.
 */
using System;
using Android.Runtime;

namespace BetterPickers.CalendarDatePickers {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.zennovia.betterpickers.calendardatepicker']/class[@name='MonthAdapter']"
	[global::Android.Runtime.Register ("com/zennovia/betterpickers/calendardatepicker/MonthAdapter", DoNotGenerateAcw=true)]
	public abstract class MonthAdapter : global::Java.Lang.Object {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/zennovia/betterpickers/calendardatepicker/MonthAdapter", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (MonthAdapter); }
		}

		protected MonthAdapter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static Delegate cb_createMonthView_Landroid_content_Context_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate on the first request and keeps it in the static field; the Register
		/// attribute on CreateMonthView names this method so Java's createMonthView can reach a
		/// managed override.
		/// </summary>
		static Delegate GetCreateMonthView_Landroid_content_Context_Handler ()
		{
			if (cb_createMonthView_Landroid_content_Context_ == null)
				cb_createMonthView_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_CreateMonthView_Landroid_content_Context_);
			return cb_createMonthView_Landroid_content_Context_;
		}

		static IntPtr n_CreateMonthView_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::BetterPickers.CalendarDatePickers.MonthAdapter __this = global::Java.Lang.Object.GetObject<global::BetterPickers.CalendarDatePickers.MonthAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle turns the managed MonthView into a new local reference, which is
			// what Java receives as the return value.
			return JNIEnv.ToLocalJniHandle (__this.CreateMonthView (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.zennovia.betterpickers.calendardatepicker']/class[@name='MonthAdapter']/method[@name='createMonthView' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("createMonthView", "(Landroid/content/Context;)Lcom/zennovia/betterpickers/calendardatepicker/MonthView;", "GetCreateMonthView_Landroid_content_Context_Handler")]
		public abstract global::BetterPickers.CalendarDatePickers.MonthView CreateMonthView (global::Android.Content.Context p0);

		// Metadata.xml XPath class reference: path="/api/package[@name='com.zennovia.betterpickers.calendardatepicker']/class[@name='MonthAdapter.CalendarDay']"
		[global::Android.Runtime.Register ("com/zennovia/betterpickers/calendardatepicker/MonthAdapter$CalendarDay", DoNotGenerateAcw=true)]
		public class CalendarDay : global::Java.Lang.Object {

			/// <summary>
			/// Only wraps Java CalendarDay instances that already exist; no members are exposed.
			/// </summary>
			protected CalendarDay (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}
	}
}
