/*
 * Wraps a Java date view widget for C#: every member looks up its Java method ID once, caches it
 * in a static field, and calls that method on the Java object held in Handle. Calls also run the
 * other way: Java calls the static n_ methods, which the Get...Handler methods wrap in cached
 * delegates named by each Register attribute, and those methods forward to the C# members, which a
 * C# subclass may override. Each member compares GetType() with ThresholdType to choose between a
 * virtual call, used for an exact DateView, and a nonvirtual call into the Java class, used for
 * subclasses. A constructor must attach the Java peer before any member is used, because every
 * call goes through Handle.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Java.Lang;
using DialogInterface = Android.Content.IDialogInterface;
using Thread=System.Threading.Thread;
using Android.Graphics;
using Java.Interop;
using BetterPickers.Widgets;

namespace BetterPickers.DatePickers
{
    /// <summary>
    /// The Register attribute binds this C# class to the named Java class, and
    /// DoNotGenerateAcw=true stops an Android callable wrapper from being emitted for DateView
    /// itself.
    /// </summary>
    [global::Android.Runtime.Register ("com/zennovia/betterpickers/datepicker/DateView", DoNotGenerateAcw=true)]
    public class DateView : global::BetterPickers.Widgets.PickerLinearLayout {
        /// <summary>
        /// Cached JNI reference to the Java class, zero until class_ref is first read.
        /// </summary>
        internal new static IntPtr java_class_handle;
        internal new static IntPtr class_ref {
            get {
                // Passing the cache field by ref lets the lookup store its result there, so later
                // reads of class_ref reuse it.
                return JNIEnv.FindClass ("com/zennovia/betterpickers/datepicker/DateView", ref java_class_handle);
            }
        }

        /// <summary>
        /// Nonvirtual calls made from subclasses target this Java class, so they run the Java
        /// implementation and not a C# override.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        /// <summary>
        /// Every member compares GetType() with this type to choose between a virtual and a
        /// nonvirtual JNI call.
        /// </summary>
        protected override global::System.Type ThresholdType {
            get { return typeof (DateView); }
        }

        /// <summary>
        /// The runtime uses this constructor to wrap an existing Java object; transfer states who
        /// owns the incoming reference, and no new Java object is created.
        /// </summary>
        protected DateView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        /// <summary>
        /// Cached method ID of the Java (Context) constructor, set on the first construction of an
        /// exact DateView.
        /// </summary>
        static IntPtr id_ctor_Landroid_content_Context_;
        [Register (".ctor", "(Landroid/content/Context;)V", "")]
        public unsafe DateView (global::Android.Content.Context context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // When a Java peer is already attached, this instance is already bound and no second
            // Java object is made.
            if (Handle != IntPtr.Zero)
                return;

            // Arguments live on the stack only for this constructor call, and the JValue carries
            // the context's Java handle.
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (context);
            // A C# subclass is built by its runtime type, so the Java object is of the subclass's
            // own Java class and Java calls can reach its overrides; the signature string is used
            // here because the cached ID belongs to DateView's class.
            if (GetType () != typeof (DateView)) {
                SetHandle (
                        JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;)V", __args),
                        JniHandleOwnership.TransferLocalRef);
                // Allocation and construction are split so Handle is set before the Java
                // constructor runs, and calls made during construction can find this instance.
                JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;)V", __args);
                return;
            }

            // The constructor ID is looked up once and reused by every later exact-type
            // construction.
            if (id_ctor_Landroid_content_Context_ == IntPtr.Zero)
                id_ctor_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;)V");
            // TransferLocalRef gives this wrapper ownership of the local reference returned by the
            // allocation.
            SetHandle (
                    JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_, __args),
                    JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_, __args);
        }

        /// <summary>
        /// Cached method ID of the Java (Context, AttributeSet) constructor, used when the view is
        /// inflated with attributes.
        /// </summary>
        static IntPtr id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_;
        [Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
        public unsafe DateView (global::Android.Content.Context context, global::Android.Util.IAttributeSet attrs) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Same guard as the one-argument constructor: an already attached peer is kept.
            if (Handle != IntPtr.Zero)
                return;

            // Two stack slots hold context and attrs in the order the Java signature lists them.
            JValue* __args = stackalloc JValue [2];
            __args [0] = new JValue (context);
            __args [1] = new JValue (attrs);
            // Subclasses again get a Java object of their own class, built from the signature
            // string.
            if (GetType () != typeof (DateView)) {
                SetHandle (
                        JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;Landroid/util/AttributeSet;)V", __args),
                        JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;Landroid/util/AttributeSet;)V", __args);
                return;
            }

            // Lazily caches the two-argument constructor ID on first use.
            if (id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_ == IntPtr.Zero)
                id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Landroid/util/AttributeSet;)V");
            SetHandle (
                    JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_, __args),
                    JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_, __args);
        }
		/// <summary>
		/// Delegate kept in a static field so it is built once; Java reaches it through the native
		/// method bound to getDate.
		/// </summary>
		static Delegate cb_getDate;
#pragma warning disable 0169
		/// <summary>
		/// Named by the Register attribute on the Date getter, this handler is how the runtime
		/// obtains the callback for Java's getDate.
		/// </summary>
		static Delegate GetGetDateHandler ()
		{
			if (cb_getDate == null)
				cb_getDate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDate);
			return cb_getDate;
		}

		/// <summary>
		/// Runs when Java calls getDate on a C# subclass: it finds the C# instance without taking
		/// over the reference, reads Date (possibly overridden), and returns the result to Java.
		/// </summary>
		static IntPtr n_GetDate (IntPtr jnienv, IntPtr native__this)
		{
			global::BetterPickers.DatePickers.DateView __this = global::Java.Lang.Object.GetObject<global::BetterPickers.DatePickers.DateView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The C# wrapper is turned into a local JNI reference, the form a native method
			// returns to Java.
			return JNIEnv.ToLocalJniHandle (__this.Date);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of getDate, looked up once and reused by exact-type calls.
		/// </summary>
		static IntPtr id_getDate;
		/// <summary>
		/// Returns the wrapper for the view shown as the date part; each read calls into Java.
		/// </summary>
		public virtual global::BetterPickers.Widgets.ZeroTopPaddingTextView Date {
			[Register ("getDate", "()Lcom/zennovia/betterpickers/widget/ZeroTopPaddingTextView;", "GetGetDateHandler")]
			get {
				if (id_getDate == IntPtr.Zero)
					id_getDate = JNIEnv.GetMethodID (class_ref, "getDate", "()Lcom/zennovia/betterpickers/widget/ZeroTopPaddingTextView;");
				// An exact DateView uses a virtual call; a subclass calls DateView's Java method
				// directly, looking up the ID on every call, so a base call from an override does
				// not come back through n_GetDate.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::BetterPickers.Widgets.ZeroTopPaddingTextView> (JNIEnv.CallObjectMethod (Handle, id_getDate), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::BetterPickers.Widgets.ZeroTopPaddingTextView> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDate", "()Lcom/zennovia/betterpickers/widget/ZeroTopPaddingTextView;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached callback delegate for Java's getMonth, built on the first request.
		/// </summary>
		static Delegate cb_getMonth;
#pragma warning disable 0169
		static Delegate GetGetMonthHandler ()
		{
			if (cb_getMonth == null)
				cb_getMonth = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMonth);
			return cb_getMonth;
		}

		/// <summary>
		/// Java calls this for getMonth; it forwards to the possibly overridden Month property.
		/// </summary>
		static IntPtr n_GetMonth (IntPtr jnienv, IntPtr native__this)
		{
			global::BetterPickers.DatePickers.DateView __this = global::Java.Lang.Object.GetObject<global::BetterPickers.DatePickers.DateView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Month);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of getMonth, filled on first read of Month.
		/// </summary>
		static IntPtr id_getMonth;
		/// <summary>
		/// Returns the month view wrapper, using the same virtual or nonvirtual choice as Date.
		/// </summary>
		public virtual global::BetterPickers.Widgets.ZeroTopPaddingTextView Month {
			[Register ("getMonth", "()Lcom/zennovia/betterpickers/widget/ZeroTopPaddingTextView;", "GetGetMonthHandler")]
			get {
				if (id_getMonth == IntPtr.Zero)
					id_getMonth = JNIEnv.GetMethodID (class_ref, "getMonth", "()Lcom/zennovia/betterpickers/widget/ZeroTopPaddingTextView;");
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::BetterPickers.Widgets.ZeroTopPaddingTextView> (JNIEnv.CallObjectMethod (Handle, id_getMonth), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::BetterPickers.Widgets.ZeroTopPaddingTextView> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMonth", "()Lcom/zennovia/betterpickers/widget/ZeroTopPaddingTextView;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached callback delegate for Java's getYear.
		/// </summary>
		static Delegate cb_getYear;
#pragma warning disable 0169
		static Delegate GetGetYearHandler ()
		{
			if (cb_getYear == null)
				cb_getYear = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetYear);
			return cb_getYear;
		}

		/// <summary>
		/// Java calls this for getYear; it forwards to the Year property of the resolved instance.
		/// </summary>
		static IntPtr n_GetYear (IntPtr jnienv, IntPtr native__this)
		{
			global::BetterPickers.DatePickers.DateView __this = global::Java.Lang.Object.GetObject<global::BetterPickers.DatePickers.DateView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Year);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of getYear, filled on first read of Year.
		/// </summary>
		static IntPtr id_getYear;
		/// <summary>
		/// Returns the year view wrapper; each read calls Java and wraps the returned local
		/// reference.
		/// </summary>
		public virtual global::BetterPickers.Widgets.ZeroTopPaddingTextView Year {
			[Register ("getYear", "()Lcom/zennovia/betterpickers/widget/ZeroTopPaddingTextView;", "GetGetYearHandler")]
			get {
				if (id_getYear == IntPtr.Zero)
					id_getYear = JNIEnv.GetMethodID (class_ref, "getYear", "()Lcom/zennovia/betterpickers/widget/ZeroTopPaddingTextView;");
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::BetterPickers.Widgets.ZeroTopPaddingTextView> (JNIEnv.CallObjectMethod (Handle, id_getYear), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::BetterPickers.Widgets.ZeroTopPaddingTextView> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getYear", "()Lcom/zennovia/betterpickers/widget/ZeroTopPaddingTextView;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached callback delegate for getViewAt, typed with an int parameter to match the Java
		/// signature.
		/// </summary>
		static Delegate cb_getViewAt_I;
#pragma warning disable 0169
		static Delegate GetGetViewAt_IHandler ()
		{
			if (cb_getViewAt_I == null)
				cb_getViewAt_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetViewAt_I);
			return cb_getViewAt_I;
		}

		/// <summary>
		/// Java passes the index through as is; the result of GetViewAt, possibly overridden, is
		/// returned as a local reference.
		/// </summary>
		static IntPtr n_GetViewAt_I (IntPtr jnienv, IntPtr native__this, int index)
		{
			global::BetterPickers.DatePickers.DateView __this = global::Java.Lang.Object.GetObject<global::BetterPickers.DatePickers.DateView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetViewAt (index));
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of getViewAt, cached after the first call.
		/// </summary>
		static IntPtr id_getViewAt_I;
		/// <summary>
		/// Overrides the base layout's GetViewAt; index is sent to Java unchanged, so Java decides
		/// what an out-of-range value does.
		/// </summary>
		[Register ("getViewAt", "(I)Landroid/view/View;", "GetGetViewAt_IHandler")]
		public override unsafe global::Android.Views.View GetViewAt (int index)
		{
			if (id_getViewAt_I == IntPtr.Zero)
				id_getViewAt_I = JNIEnv.GetMethodID (class_ref, "getViewAt", "(I)Landroid/view/View;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (index);
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::Android.Views.View> (JNIEnv.CallObjectMethod (Handle, id_getViewAt_I, __args), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::Android.Views.View> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getViewAt", "(I)Landroid/view/View;"), __args), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cached callback delegate for setDate, whose Java signature takes a String and two ints.
		/// </summary>
		static Delegate cb_setDate_Ljava_lang_String_II;
#pragma warning disable 0169
		static Delegate GetSetDate_Ljava_lang_String_IIHandler ()
		{
			if (cb_setDate_Ljava_lang_String_II == null)
				cb_setDate_Ljava_lang_String_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, int>) n_SetDate_Ljava_lang_String_II);
			return cb_setDate_Ljava_lang_String_II;
		}

		/// <summary>
		/// Java calls this for setDate; the Java month string is copied into a C# string without
		/// taking over its reference, then SetDate runs.
		/// </summary>
		static void n_SetDate_Ljava_lang_String_II (IntPtr jnienv, IntPtr native__this, IntPtr native_month, int dayOfMonth, int year)
		{
			global::BetterPickers.DatePickers.DateView __this = global::Java.Lang.Object.GetObject<global::BetterPickers.DatePickers.DateView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string month = JNIEnv.GetString (native_month, JniHandleOwnership.DoNotTransfer);
			__this.SetDate (month, dayOfMonth, year);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of setDate, cached after the first call.
		/// </summary>
		static IntPtr id_setDate_Ljava_lang_String_II;
		/// <summary>
		/// Sends a month string plus day and year numbers to the Java view; for example
		/// SetDate("Mar", 5, 2020) passes one string and two ints in that order.
		/// </summary>
		[Register ("setDate", "(Ljava/lang/String;II)V", "GetSetDate_Ljava_lang_String_IIHandler")]
		public virtual unsafe void SetDate (string month, int dayOfMonth, int year)
		{
			if (id_setDate_Ljava_lang_String_II == IntPtr.Zero)
				id_setDate_Ljava_lang_String_II = JNIEnv.GetMethodID (class_ref, "setDate", "(Ljava/lang/String;II)V");
			// NewString makes a local Java reference that must be freed, so the call below is
			// wrapped in try.
			IntPtr native_month = JNIEnv.NewString (month);
			try {
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (native_month);
				__args [1] = new JValue (dayOfMonth);
				__args [2] = new JValue (year);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setDate_Ljava_lang_String_II, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDate", "(Ljava/lang/String;II)V"), __args);
			} finally {
				// Runs even when the Java call throws, so the month string's local reference is
				// always released.
				JNIEnv.DeleteLocalRef (native_month);
			}
		}

		/// <summary>
		/// Cached callback delegate for setOnClick.
		/// </summary>
		static Delegate cb_setOnClick_Landroid_view_View_OnClickListener_;
#pragma warning disable 0169
		static Delegate GetSetOnClick_Landroid_view_View_OnClickListener_Handler ()
		{
			if (cb_setOnClick_Landroid_view_View_OnClickListener_ == null)
				cb_setOnClick_Landroid_view_View_OnClickListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnClick_Landroid_view_View_OnClickListener_);
			return cb_setOnClick_Landroid_view_View_OnClickListener_;
		}

		/// <summary>
		/// Java calls this for setOnClick; the listener handle is wrapped as a C# IOnClickListener
		/// before forwarding.
		/// </summary>
		static void n_SetOnClick_Landroid_view_View_OnClickListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_mOnClickListener)
		{
			global::BetterPickers.DatePickers.DateView __this = global::Java.Lang.Object.GetObject<global::BetterPickers.DatePickers.DateView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Views.View.IOnClickListener mOnClickListener = global::Java.Lang.Object.GetObject<global::Android.Views.View.IOnClickListener> (native_mOnClickListener, JniHandleOwnership.DoNotTransfer);
			__this.SetOnClick (mOnClickListener);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of setOnClick, cached after the first call.
		/// </summary>
		static IntPtr id_setOnClick_Landroid_view_View_OnClickListener_;
		/// <summary>
		/// Hands the listener to the Java view; what it is attached to is decided on the Java side.
		/// </summary>
		[Register ("setOnClick", "(Landroid/view/View$OnClickListener;)V", "GetSetOnClick_Landroid_view_View_OnClickListener_Handler")]
		public virtual unsafe void SetOnClick (global::Android.Views.View.IOnClickListener mOnClickListener)
		{
			if (id_setOnClick_Landroid_view_View_OnClickListener_ == IntPtr.Zero)
				id_setOnClick_Landroid_view_View_OnClickListener_ = JNIEnv.GetMethodID (class_ref, "setOnClick", "(Landroid/view/View$OnClickListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (mOnClickListener);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setOnClick_Landroid_view_View_OnClickListener_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOnClick", "(Landroid/view/View$OnClickListener;)V"), __args);
		}

		/// <summary>
		/// Cached callback delegate for setTheme.
		/// </summary>
		static Delegate cb_setTheme_I;
#pragma warning disable 0169
		static Delegate GetSetTheme_IHandler ()
		{
			if (cb_setTheme_I == null)
				cb_setTheme_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetTheme_I);
			return cb_setTheme_I;
		}

		/// <summary>
		/// Java calls this for setTheme and the int resource ID is passed straight to SetTheme.
		/// </summary>
		static void n_SetTheme_I (IntPtr jnienv, IntPtr native__this, int themeResId)
		{
			global::BetterPickers.DatePickers.DateView __this = global::Java.Lang.Object.GetObject<global::BetterPickers.DatePickers.DateView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetTheme (themeResId);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of setTheme, cached after the first call.
		/// </summary>
		static IntPtr id_setTheme_I;
		/// <summary>
		/// Sends a theme resource ID to the Java view; the value is not checked here.
		/// </summary>
		[Register ("setTheme", "(I)V", "GetSetTheme_IHandler")]
		public virtual unsafe void SetTheme (int themeResId)
		{
			if (id_setTheme_I == IntPtr.Zero)
				id_setTheme_I = JNIEnv.GetMethodID (class_ref, "setTheme", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (themeResId);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setTheme_I, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setTheme", "(I)V"), __args);
		}

		/// <summary>
		/// Cached callback delegate for setUnderlinePage.
		/// </summary>
		static Delegate cb_setUnderlinePage_Lcom_zennovia_betterpickers_widget_UnderlinePageIndicatorPicker_;
#pragma warning disable 0169
		static Delegate GetSetUnderlinePage_Lcom_zennovia_betterpickers_widget_UnderlinePageIndicatorPicker_Handler ()
		{
			if (cb_setUnderlinePage_Lcom_zennovia_betterpickers_widget_UnderlinePageIndicatorPicker_ == null)
				cb_setUnderlinePage_Lcom_zennovia_betterpickers_widget_UnderlinePageIndicatorPicker_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetUnderlinePage_Lcom_zennovia_betterpickers_widget_UnderlinePageIndicatorPicker_);
			return cb_setUnderlinePage_Lcom_zennovia_betterpickers_widget_UnderlinePageIndicatorPicker_;
		}

		/// <summary>
		/// Java calls this for setUnderlinePage; the indicator handle is wrapped without taking
		/// over the reference before forwarding.
		/// </summary>
		static void n_SetUnderlinePage_Lcom_zennovia_betterpickers_widget_UnderlinePageIndicatorPicker_ (IntPtr jnienv, IntPtr native__this, IntPtr native_indicator)
		{
			global::BetterPickers.DatePickers.DateView __this = global::Java.Lang.Object.GetObject<global::BetterPickers.DatePickers.DateView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::BetterPickers.Widgets.UnderlinePageIndicatorPicker indicator = global::Java.Lang.Object.GetObject<global::BetterPickers.Widgets.UnderlinePageIndicatorPicker> (native_indicator, JniHandleOwnership.DoNotTransfer);
			__this.SetUnderlinePage (indicator);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of setUnderlinePage, cached after the first call.
		/// </summary>
		static IntPtr id_setUnderlinePage_Lcom_zennovia_betterpickers_widget_UnderlinePageIndicatorPicker_;
		/// <summary>
		/// Passes the page indicator to the Java view, with the same virtual or nonvirtual choice
		/// as the other members.
		/// </summary>
		[Register ("setUnderlinePage", "(Lcom/zennovia/betterpickers/widget/UnderlinePageIndicatorPicker;)V", "GetSetUnderlinePage_Lcom_zennovia_betterpickers_widget_UnderlinePageIndicatorPicker_Handler")]
		public virtual unsafe void SetUnderlinePage (global::BetterPickers.Widgets.UnderlinePageIndicatorPicker indicator)
		{
			if (id_setUnderlinePage_Lcom_zennovia_betterpickers_widget_UnderlinePageIndicatorPicker_ == IntPtr.Zero)
				id_setUnderlinePage_Lcom_zennovia_betterpickers_widget_UnderlinePageIndicatorPicker_ = JNIEnv.GetMethodID (class_ref, "setUnderlinePage", "(Lcom/zennovia/betterpickers/widget/UnderlinePageIndicatorPicker;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (indicator);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setUnderlinePage_Lcom_zennovia_betterpickers_widget_UnderlinePageIndicatorPicker_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setUnderlinePage", "(Lcom/zennovia/betterpickers/widget/UnderlinePageIndicatorPicker;)V"), __args);
		}

	}
}
