/*
 * Wraps a Java recurrence-formatting class for .NET through JNI. The class handle and method IDs
 * live in static fields and are looked up on first use, then reused by later calls. The public
 * constructor creates the matching Java object. GetRepeatString packs its four arguments, calls
 * the Java static method, and converts the returned Java string into a .NET string.
 */
using System;
using Android.Runtime;
using Java.Lang;
using Java.Interop;
using System.Runtime.CompilerServices;
using Android.OS;


namespace BetterPickers.RecurrencePickers {
	[Register ("com/zennovia/betterpickers/recurrencepicker/EventRecurrenceFormatter", DoNotGenerateAcw = true)]
	public class EventRecurrenceFormatter : Java.Lang.Object	{
		internal static IntPtr java_class_handle;
		static IntPtr id_ctor;
		static IntPtr id_getRepeatString;

		internal static IntPtr class_ref {
			get { return JNIEnv.FindClass ("com/zennovia/betterpickers/recurrencepicker/EventRecurrenceFormatter", ref java_class_handle); }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override System.Type ThresholdType {
			get { return typeof (EventRecurrenceFormatter); }
		}

		/// <summary>
		/// Wraps an existing Java object handle instead of creating a new Java object.
		/// </summary>
		protected EventRecurrenceFormatter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "()V", "")]
		public EventRecurrenceFormatter () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means the Java object exists, so nothing more is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			// A .NET subclass gets its Java object built from its own registered Java type rather
			// than from this class's constructor ID.
			if (GetType () != typeof (EventRecurrenceFormatter)) {
				SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V", new JValue [0]), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V", new JValue [0]);
				return;
			}

			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor, new JValue [0]), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor, new JValue [0]);
		}

		[Register ("getRepeatString", "(Landroid/content/Context;Landroid/content/res/Resources;Lcom/zennovia/betterpickers/recurrencepicker/EventRecurrence;Z)Ljava/lang/String;", "")]
		public static string GetRepeatString (Android.Content.Context context, Android.Content.Res.Resources resources, EventRecurrence recurrence, bool includeEndString)
		{
			// The method ID stays zero until the first call.
			if (id_getRepeatString == IntPtr.Zero)
				id_getRepeatString = JNIEnv.GetStaticMethodID (class_ref, "getRepeatString", "(Landroid/content/Context;Landroid/content/res/Resources;Lcom/zennovia/betterpickers/recurrencepicker/EventRecurrence;Z)Ljava/lang/String;");

			JValue[] args = new JValue [4];
			args [0] = new JValue (context);
			args [1] = new JValue (resources);
			args [2] = new JValue (recurrence);
			args [3] = new JValue (includeEndString);
			// GetString takes over the returned local reference while converting it.
			return JNIEnv.GetString (JNIEnv.CallStaticObjectMethod (class_ref, id_getRepeatString, args), JniHandleOwnership.TransferLocalRef);
		}
	}
}
