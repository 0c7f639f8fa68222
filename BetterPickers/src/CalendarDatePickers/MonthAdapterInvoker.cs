/*
 * Lets managed code call a Java MonthAdapter object through its handle, forwarding CreateMonthView
 * over JNI and caching the method ID in a static field after the first lookup.
 */
using System;
using System.Runtime.CompilerServices;

using Android.Runtime;

namespace BetterPickers.CalendarDatePickers
{
	[global::Android.Runtime.Register ("com/zennovia/betterpickers/calendardatepicker/MonthAdapter", DoNotGenerateAcw=true)]
	internal class MonthAdapterInvoker : MonthAdapter
	{
		/// <summary>
		/// Zero until the first CreateMonthView call resolves it; shared by all instances.
		/// </summary>
		static IntPtr id_createMonthView_Landroid_content_Context_;

		public MonthAdapterInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		protected override Type ThresholdType {
			get { return typeof (MonthAdapterInvoker); }
		}

		[Register ("createMonthView", "(Landroid/content/Context;)Lcom/zennovia/betterpickers/calendardatepicker/MonthView;", "GetCreateMonthView_Landroid_content_Context_Handler")]
		public override unsafe global::BetterPickers.CalendarDatePickers.MonthView CreateMonthView (global::Android.Content.Context p0)
		{
			// Looks up the method ID once; later calls reuse it.
			if (id_createMonthView_Landroid_content_Context_ == IntPtr.Zero)
				id_createMonthView_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "createMonthView", "(Landroid/content/Context;)Lcom/zennovia/betterpickers/calendardatepicker/MonthView;");
			// One stack slot, for the single Context argument.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// TransferLocalRef hands the returned local reference to the wrapper, so it is not
			// leaked.
			return global::Java.Lang.Object.GetObject<global::BetterPickers.CalendarDatePickers.MonthView> (JNIEnv.CallObjectMethod (Handle, id_createMonthView_Landroid_content_Context_, __args), JniHandleOwnership.TransferLocalRef);
		}

	}

}
