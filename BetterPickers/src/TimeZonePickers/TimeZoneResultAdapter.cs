/*
 * Exposes a Java adapter for time zone results to .NET; it is built from a context, time zone data
 * and a set listener, and passes count, item, id, row-view, last-filter, click, filter and
 * recent-zone calls through to Java. Each adapter member caches its JNI method ID in a static
 * field on first use. It then calls Java virtually when the runtime type is exactly this class, or
 * non-virtually against this class's Java type for a .NET subclass, so a base call from an
 * override does not loop back into it. Calls coming from Java reach an n_ method through a cb_
 * delegate built by a Get…Handler method; the n_ method finds the managed instance and calls the
 * managed member.
 */
using System;
using Android.Content;
using System.Text;

using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.Util;
using Java.Lang;

using Android.Graphics;

// Summary:
//      This is a combination class that handles filtering data based
//      on user search and creating the view for each entry

namespace BetterPickers.TimeZonePickers
{
    /// <summary>
    /// DoNotGenerateAcw=true tells the build not to create a Java callable wrapper for this type,
    /// because it binds to the existing Java class at the path that class_ref resolves.
    /// </summary>
    [Android.Runtime.Register("com/zennovia/betterpickers/timezonepicker/TimeZoneResultAdapter", DoNotGenerateAcw=true)]
    public class TimeZoneResultAdapter : BaseAdapter, AdapterView.IOnItemClickListener, TimeZoneFilterTypeAdapter.IOnSetFilterListener
    {
        /// <summary>
        /// Holds the Java class reference once FindClass has resolved it. class_ref passes it by
        /// ref, so the lookup runs on first access and later reads reuse the stored handle.
        /// </summary>
        internal static IntPtr java_class_handle;
        internal static IntPtr class_ref {
            get {
                return Android.Runtime.JNIEnv.FindClass ("com/zennovia/betterpickers/timezonepicker/TimeZoneResultAdapter", ref java_class_handle);
            }
        }

        /// <summary>
        /// Members compare GetType() against ThresholdType to choose virtual or non-virtual calls,
        /// and they use ThresholdClass as the class for the non-virtual ones.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType {
            get { return typeof (TimeZoneResultAdapter); }
        }

        /// <summary>
        /// Used by the runtime to wrap a Java instance that already exists; transfer states whether
        /// this wrapper takes over the JNI reference or leaves it with the caller.
        /// </summary>
        protected TimeZoneResultAdapter (IntPtr javaReference, JniHandleOwnership transfer)
            : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Static cache of the constructor's method ID, shared by all instances and filled on the
        /// first exact-type construction.
        /// </summary>
        static IntPtr id_ctor_Landroid_content_Context_Lcom_zennovia_betterpickers_timezonepicker_TimeZoneData_Lcom_zennovia_betterpickers_timezonepicker_TimeZonePickerView_OnTimeZoneSetListener_;

        [Android.Runtime.Register(".ctor", "(Landroid/content/Context;Lcom/zennovia/betterpickers/timezonepicker/TimeZoneData;Lcom/zennovia/betterpickers/timezonepicker/TimeZonePickerView$OnTimeZoneSetListener;)V", "")]
        public TimeZoneResultAdapter(Context context,
        TimeZoneData tzd, 
            TimeZonePickerView.IOnTimeZoneSetListener listener)
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Handle is already set when the runtime is pairing this managed object with a Java
            // instance created from the Java side; building a second Java object here would leave
            // the two unpaired.
            if (Handle != IntPtr.Zero)
                return;

            // Arguments go in the order of the JNI signature: Context, TimeZoneData, then the
            // listener.
            Android.Runtime.JValue[] __args = new Android.Runtime.JValue[3];
            __args[0] = new Android.Runtime.JValue(context);
            __args[1] = new Android.Runtime.JValue(tzd);
            __args[2] = new Android.Runtime.JValue(listener);
            // A .NET subclass needs an instance of its own Java wrapper class, found from
            // GetType(), so that Java calls reach its overrides. StartCreateInstance allocates the
            // object, and SetHandle ties it to this peer before FinishCreateInstance runs the Java
            // constructor, so a virtual call made during construction can already find the managed
            // side.
            if (GetType() != typeof(TimeZoneResultAdapter))
            {
                SetHandle(Android.Runtime.JNIEnv.StartCreateInstance(GetType(), "(Landroid/content/Context;Lcom/zennovia/betterpickers/timezonepicker/TimeZoneData;Lcom/zennovia/betterpickers/timezonepicker/TimeZonePickerView$OnTimeZoneSetListener;)V", __args), JniHandleOwnership.TransferLocalRef);
                Android.Runtime.JNIEnv.FinishCreateInstance(Handle, "(Landroid/content/Context;Lcom/zennovia/betterpickers/timezonepicker/TimeZoneData;Lcom/zennovia/betterpickers/timezonepicker/TimeZonePickerView$OnTimeZoneSetListener;)V", __args);
                return;
            }
            if (id_ctor_Landroid_content_Context_Lcom_zennovia_betterpickers_timezonepicker_TimeZoneData_Lcom_zennovia_betterpickers_timezonepicker_TimeZonePickerView_OnTimeZoneSetListener_ == IntPtr.Zero)
                id_ctor_Landroid_content_Context_Lcom_zennovia_betterpickers_timezonepicker_TimeZoneData_Lcom_zennovia_betterpickers_timezonepicker_TimeZonePickerView_OnTimeZoneSetListener_ = Android.Runtime.JNIEnv.GetMethodID(class_ref, "<init>", "(Landroid/content/Context;Lcom/zennovia/betterpickers/timezonepicker/TimeZoneData;Lcom/zennovia/betterpickers/timezonepicker/TimeZonePickerView$OnTimeZoneSetListener;)V");
            // With TransferLocalRef, SetHandle takes the new local reference, keeps a lasting one
            // in its place and deletes the local.
            SetHandle(Android.Runtime.JNIEnv.StartCreateInstance(class_ref, id_ctor_Landroid_content_Context_Lcom_zennovia_betterpickers_timezonepicker_TimeZoneData_Lcom_zennovia_betterpickers_timezonepicker_TimeZonePickerView_OnTimeZoneSetListener_, __args), JniHandleOwnership.TransferLocalRef);
            Android.Runtime.JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor_Landroid_content_Context_Lcom_zennovia_betterpickers_timezonepicker_TimeZoneData_Lcom_zennovia_betterpickers_timezonepicker_TimeZonePickerView_OnTimeZoneSetListener_, __args);
        }

        /// <summary>
        /// Caches the delegate Java calls for getCount; the handler below builds it lazily on first
        /// request.
        /// </summary>
        static Delegate cb_getCount;
        /// <summary>
        /// The name matches the connector in Count's Register attribute. The runtime calls it when
        /// a .NET subclass registers its native methods, so Java's getCount lands in n_GetCount.
        /// </summary>
        static Delegate GetGetCountHandler ()
        {
            if (cb_getCount == null)
                cb_getCount = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetCount);
            return cb_getCount;
        }

        /// <summary>
        /// Entry point from Java. DoNotTransfer leaves the caller's reference alone while finding
        /// the managed peer, and reading Count goes through normal .NET dispatch, so a subclass
        /// override is what answers.
        /// </summary>
        static int n_GetCount (IntPtr jnienv, IntPtr native__this)
        {
            TimeZoneResultAdapter __this = global::Java.Lang.Object.GetObject<TimeZoneResultAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.Count;
        }

        static IntPtr id_getCount;
        public override int Count
        {
            [Android.Runtime.Register("getCount", "()I", "GetGetCountHandler")]
            get
            {
                if (id_getCount == IntPtr.Zero)
                    id_getCount = Android.Runtime.JNIEnv.GetMethodID(class_ref, "getCount", "()I");
                // Example: for a subclass whose Count override returns base.Count + 1, GetType()
                // differs from ThresholdType. The call therefore goes non-virtually to this
                // class's Java getCount instead of dispatching back through the subclass override,
                // which would recurse without end.
                if (GetType() == ThresholdType)
                    return Android.Runtime.JNIEnv.CallIntMethod(Handle, id_getCount);
                // The non-virtual branch takes its method ID from ThresholdClass, the class whose
                // implementation must run.
                return Android.Runtime.JNIEnv.CallNonvirtualIntMethod(Handle, ThresholdClass, Android.Runtime.JNIEnv.GetMethodID(ThresholdClass, "getCount", "()I"));
            }
        }

        static Delegate cb_hasResults;
        static Delegate GetHasResultsHandler ()
        {
            if (cb_hasResults == null)
                cb_hasResults = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_HasResults);
            return cb_hasResults;
        }

        /// <summary>
        /// The bool returned here goes back to Java as the boolean result of hasResults.
        /// </summary>
        static bool n_HasResults (IntPtr jnienv, IntPtr native__this)
        {
            TimeZoneResultAdapter __this = global::Java.Lang.Object.GetObject<TimeZoneResultAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.HasResults;
        }

        static IntPtr id_hasResults;
        /// <summary>
        /// Virtual rather than an override, so a subclass may replace it; "()Z" means no arguments
        /// and a boolean result.
        /// </summary>
        public virtual bool HasResults
        {
            [Android.Runtime.Register("hasResults", "()Z", "GetHasResultsHandler")]
            get
            {
                if (id_hasResults == IntPtr.Zero)
                    id_hasResults = Android.Runtime.JNIEnv.GetMethodID(class_ref, "hasResults", "()Z");
                if (GetType() == ThresholdType)
                    return Android.Runtime.JNIEnv.CallBooleanMethod(Handle, id_hasResults);
                return Android.Runtime.JNIEnv.CallNonvirtualBooleanMethod(Handle, ThresholdClass, Android.Runtime.JNIEnv.GetMethodID(ThresholdClass, "hasResults", "()Z"));
            }
        }

        static Delegate cb_getLastFilterString;
        static Delegate GetGetLastFilterStringHandler ()
        {
            if (cb_getLastFilterString == null)
                cb_getLastFilterString = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLastFilterString);
            return cb_getLastFilterString;
        }

        /// <summary>
        /// NewString builds a Java string as a local reference that is returned to Java, so it is
        /// not deleted here.
        /// </summary>
        static IntPtr n_GetLastFilterString (IntPtr jnienv, IntPtr native__this)
        {
            TimeZoneResultAdapter __this = global::Java.Lang.Object.GetObject<TimeZoneResultAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.LastFilterString);
        }

        static IntPtr id_getLastFilterString;
        public virtual string LastFilterString
        {
            [Android.Runtime.Register("getLastFilterString", "()Ljava/lang/String;", "GetGetLastFilterStringHandler")]
            get
            {
                if (id_getLastFilterString == IntPtr.Zero)
                    id_getLastFilterString = Android.Runtime.JNIEnv.GetMethodID(class_ref, "getLastFilterString", "()Ljava/lang/String;");
                // GetString with TransferLocalRef copies the Java string into a .NET string and
                // deletes the returned local reference, so repeated reads do not pile up
                // references.
                if (GetType() == ThresholdType)
                    return Android.Runtime.JNIEnv.GetString(Android.Runtime.JNIEnv.CallObjectMethod(Handle, id_getLastFilterString), JniHandleOwnership.TransferLocalRef);
                return Android.Runtime.JNIEnv.GetString(Android.Runtime.JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, Android.Runtime.JNIEnv.GetMethodID(ThresholdClass, "getLastFilterString", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate cb_getLastFilterTime;
        static Delegate GetGetLastFilterTimeHandler ()
        {
            if (cb_getLastFilterTime == null)
                cb_getLastFilterTime = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetLastFilterTime);
            return cb_getLastFilterTime;
        }

        static int n_GetLastFilterTime (IntPtr jnienv, IntPtr native__this)
        {
            TimeZoneResultAdapter __this = global::Java.Lang.Object.GetObject<TimeZoneResultAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.LastFilterTime;
        }

        static IntPtr id_getLastFilterTime;
        public virtual int LastFilterTime
        {
            [Android.Runtime.Register("getLastFilterTime", "()I", "GetGetLastFilterTimeHandler")]
            get
            {
                if (id_getLastFilterTime == IntPtr.Zero)
                    id_getLastFilterTime = Android.Runtime.JNIEnv.GetMethodID(class_ref, "getLastFilterTime", "()I");
                if (GetType() == ThresholdType)
                    return Android.Runtime.JNIEnv.CallIntMethod(Handle, id_getLastFilterTime);
                return Android.Runtime.JNIEnv.CallNonvirtualIntMethod(Handle, ThresholdClass, Android.Runtime.JNIEnv.GetMethodID(ThresholdClass, "getLastFilterTime", "()I"));
            }
        }

        static Delegate cb_getLastFilterType;
        static Delegate GetGetLastFilterTypeHandler ()
        {
            if (cb_getLastFilterType == null)
                cb_getLastFilterType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetLastFilterType);
            return cb_getLastFilterType;
        }

        static int n_GetLastFilterType (IntPtr jnienv, IntPtr native__this)
        {
            TimeZoneResultAdapter __this = global::Java.Lang.Object.GetObject<TimeZoneResultAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.LastFilterType;
        }

        static IntPtr id_getLastFilterType;
        /// <summary>
        /// Like LastFilterTime, this returns whatever int the Java getter yields, with no mapping
        /// on the .NET side.
        /// </summary>
        public virtual int LastFilterType
        {
            [Android.Runtime.Register("getLastFilterType", "()I", "GetGetLastFilterTypeHandler")]
            get
            {
                if (id_getLastFilterType == IntPtr.Zero)
                    id_getLastFilterType = Android.Runtime.JNIEnv.GetMethodID(class_ref, "getLastFilterType", "()I");
                if (GetType() == ThresholdType)
                    return Android.Runtime.JNIEnv.CallIntMethod(Handle, id_getLastFilterType);
                return Android.Runtime.JNIEnv.CallNonvirtualIntMethod(Handle, ThresholdClass, Android.Runtime.JNIEnv.GetMethodID(ThresholdClass, "getLastFilterType", "()I"));
            }
        }

        static Delegate cb_getItem_I;
        static Delegate GetGetItem_IHandler ()
        {
            if (cb_getItem_I == null)
                cb_getItem_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetItem_I);
            return cb_getItem_I;
        }

        /// <summary>
        /// ToLocalJniHandle hands Java a local reference to the object behind the managed result,
        /// which is how an n_ method returns a Java object.
        /// </summary>
        static IntPtr n_GetItem_I (IntPtr jnienv, IntPtr native__this, int position)
        {
            TimeZoneResultAdapter __this = global::Java.Lang.Object.GetObject<TimeZoneResultAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.GetItem (position));
        }

        static IntPtr id_getItem_I;
        [Android.Runtime.Register("getItem", "(I)Ljava/lang/Object;", "GetGetItem_IHandler")]
        public override unsafe global::Java.Lang.Object GetItem (int position)
        {
            if (id_getItem_I == IntPtr.Zero)
                id_getItem_I = Android.Runtime.JNIEnv.GetMethodID (class_ref, "getItem", "(I)Ljava/lang/Object;");
            // stackalloc keeps the single argument on the stack only for the duration of the call,
            // which is why the method is marked unsafe; the pointer must not be kept past the
            // call.
            Android.Runtime.JValue* __args = stackalloc Android.Runtime.JValue [1];
            __args [0] = new Android.Runtime.JValue (position);
            // TransferLocalRef lets the wrapper take the returned local reference, so no separate
            // delete is needed.
            if (GetType () == ThresholdType)
                return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (Android.Runtime.JNIEnv.CallObjectMethod  (Handle, id_getItem_I, __args), JniHandleOwnership.TransferLocalRef);
            else
                return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (Android.Runtime.JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, Android.Runtime.JNIEnv.GetMethodID (ThresholdClass, "getItem", "(I)Ljava/lang/Object;"), __args), JniHandleOwnership.TransferLocalRef);
        }

        static Delegate cb_getItemId_I;
        static Delegate GetGetItemId_IHandler ()
        {
            if (cb_getItemId_I == null)
                cb_getItemId_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, long>) n_GetItemId_I);
            return cb_getItemId_I;
        }

        /// <summary>
        /// The signature "(I)J" returns a Java long, which maps to the long id.
        /// </summary>
        static long n_GetItemId_I (IntPtr jnienv, IntPtr native__this, int position)
        {
            TimeZoneResultAdapter __this = global::Java.Lang.Object.GetObject<TimeZoneResultAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.GetItemId (position);
        }

        static IntPtr id_getItemId_I;
        [Android.Runtime.Register("getItemId", "(I)J", "GetGetItemId_IHandler")]
        public override unsafe long GetItemId (int position)
        {
            if (id_getItemId_I == IntPtr.Zero)
                id_getItemId_I = Android.Runtime.JNIEnv.GetMethodID (class_ref, "getItemId", "(I)J");
            Android.Runtime.JValue* __args = stackalloc Android.Runtime.JValue [1];
            __args [0] = new Android.Runtime.JValue (position);
            if (GetType () == ThresholdType)
                return Android.Runtime.JNIEnv.CallLongMethod  (Handle, id_getItemId_I, __args);
            else
                return Android.Runtime.JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, Android.Runtime.JNIEnv.GetMethodID (ThresholdClass, "getItemId", "(I)J"), __args);
        }

        static Delegate cb_getView_ILandroid_view_View_Landroid_view_ViewGroup_;
        static Delegate GetGetView_ILandroid_view_View_Landroid_view_ViewGroup_Handler ()
        {
            if (cb_getView_ILandroid_view_View_Landroid_view_ViewGroup_ == null)
                cb_getView_ILandroid_view_View_Landroid_view_ViewGroup_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr, IntPtr, IntPtr>) n_GetView_ILandroid_view_View_Landroid_view_ViewGroup_);
            return cb_getView_ILandroid_view_View_Landroid_view_ViewGroup_;
        }

        /// <summary>
        /// convertView and parent are wrapped with DoNotTransfer because the Java caller still owns
        /// them; the returned view goes back as a local handle.
        /// </summary>
        static IntPtr n_GetView_ILandroid_view_View_Landroid_view_ViewGroup_ (IntPtr jnienv, IntPtr native__this, int position, IntPtr native_convertView, IntPtr native_parent)
        {
            TimeZoneResultAdapter __this = global::Java.Lang.Object.GetObject<TimeZoneResultAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            Android.Views.View convertView = global::Java.Lang.Object.GetObject<Android.Views.View> (native_convertView, JniHandleOwnership.DoNotTransfer);
            Android.Views.ViewGroup parent = global::Java.Lang.Object.GetObject<Android.Views.ViewGroup> (native_parent, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.GetView (position, convertView, parent));
        }

        static IntPtr id_getView_ILandroid_view_View_Landroid_view_ViewGroup_;
        [Android.Runtime.Register("getView", "(ILandroid/view/View;Landroid/view/ViewGroup;)Landroid/view/View;", "GetGetView_ILandroid_view_View_Landroid_view_ViewGroup_Handler")]
        public override unsafe global::Android.Views.View GetView (int position, global::Android.Views.View convertView, global::Android.Views.ViewGroup parent)
        {
            if (id_getView_ILandroid_view_View_Landroid_view_ViewGroup_ == IntPtr.Zero)
                id_getView_ILandroid_view_View_Landroid_view_ViewGroup_ = Android.Runtime.JNIEnv.GetMethodID (class_ref, "getView", "(ILandroid/view/View;Landroid/view/ViewGroup;)Landroid/view/View;");
            // Arguments follow the signature order int, View, ViewGroup, and convertView is passed
            // as given, so Java receives the same view it would otherwise get.
            Android.Runtime.JValue* __args = stackalloc Android.Runtime.JValue [3];
            __args [0] = new Android.Runtime.JValue (position);
            __args [1] = new Android.Runtime.JValue (convertView);
            __args [2] = new Android.Runtime.JValue (parent);
            global::Android.Views.View __ret;
            if (GetType () == ThresholdType)
                __ret = global::Java.Lang.Object.GetObject<global::Android.Views.View> (Android.Runtime.JNIEnv.CallObjectMethod  (Handle, id_getView_ILandroid_view_View_Landroid_view_ViewGroup_, __args), JniHandleOwnership.TransferLocalRef);
            else
                __ret = global::Java.Lang.Object.GetObject<global::Android.Views.View> (Android.Runtime.JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, Android.Runtime.JNIEnv.GetMethodID (ThresholdClass, "getView", "(ILandroid/view/View;Landroid/view/ViewGroup;)Landroid/view/View;"), __args), JniHandleOwnership.TransferLocalRef);
            return __ret;
        }

        static Delegate cb_onItemClick_Landroid_widget_AdapterView_Landroid_view_View_IJ;
        static Delegate GetOnItemClick_Landroid_widget_AdapterView_Landroid_view_View_IJHandler ()
        {
            if (cb_onItemClick_Landroid_widget_AdapterView_Landroid_view_View_IJ == null)
                cb_onItemClick_Landroid_widget_AdapterView_Landroid_view_View_IJ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, int, long>) n_OnItemClick_Landroid_widget_AdapterView_Landroid_view_View_IJ);
            return cb_onItemClick_Landroid_widget_AdapterView_Landroid_view_View_IJ;
        }

        /// <summary>
        /// Java entry for onItemClick, which this adapter receives as an
        /// AdapterView.IOnItemClickListener; the parent and the clicked view are wrapped without
        /// taking over their references.
        /// </summary>
        static void n_OnItemClick_Landroid_widget_AdapterView_Landroid_view_View_IJ (IntPtr jnienv, IntPtr native__this, IntPtr native_parent, IntPtr native_v, int position, long id)
        {
            TimeZoneResultAdapter __this = global::Java.Lang.Object.GetObject<TimeZoneResultAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            Android.Widget.AdapterView parent = global::Java.Lang.Object.GetObject<Android.Widget.AdapterView> (native_parent, JniHandleOwnership.DoNotTransfer);
            Android.Views.View v = global::Java.Lang.Object.GetObject<Android.Views.View> (native_v, JniHandleOwnership.DoNotTransfer);
            __this.OnItemClick (parent, v, position, id);
        }

        static IntPtr id_onItemClick_Landroid_widget_AdapterView_Landroid_view_View_IJ;
        [Android.Runtime.Register("onItemClick", "(Landroid/widget/AdapterView;Landroid/view/View;IJ)V", "GetOnItemClick_Landroid_widget_AdapterView_Landroid_view_View_IJHandler")]
        public virtual unsafe void OnItemClick (global::Android.Widget.AdapterView parent, global::Android.Views.View v, int position, long id)
        {
            if (id_onItemClick_Landroid_widget_AdapterView_Landroid_view_View_IJ == IntPtr.Zero)
                id_onItemClick_Landroid_widget_AdapterView_Landroid_view_View_IJ = Android.Runtime.JNIEnv.GetMethodID (class_ref, "onItemClick", "(Landroid/widget/AdapterView;Landroid/view/View;IJ)V");
            // The signature ends in IJ, so position must be sent as an int and id as a long; each
            // JValue takes its JNI type from the C# type of the value given.
            Android.Runtime.JValue* __args = stackalloc Android.Runtime.JValue [4];
            __args [0] = new Android.Runtime.JValue (parent);
            __args [1] = new Android.Runtime.JValue (v);
            __args [2] = new Android.Runtime.JValue (position);
            __args [3] = new Android.Runtime.JValue (id);
            if (GetType () == ThresholdType)
                Android.Runtime.JNIEnv.CallVoidMethod  (Handle, id_onItemClick_Landroid_widget_AdapterView_Landroid_view_View_IJ, __args);
            else
                Android.Runtime.JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, Android.Runtime.JNIEnv.GetMethodID (ThresholdClass, "onItemClick", "(Landroid/widget/AdapterView;Landroid/view/View;IJ)V"), __args);
        }

        static Delegate cb_onSetFilter_ILjava_lang_String_I;
        static Delegate GetOnSetFilter_ILjava_lang_String_IHandler ()
        {
            if (cb_onSetFilter_ILjava_lang_String_I == null)
                cb_onSetFilter_ILjava_lang_String_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr, int>) n_OnSetFilter_ILjava_lang_String_I);
            return cb_onSetFilter_ILjava_lang_String_I;
        }

        /// <summary>
        /// DoNotTransfer copies the filter string without deleting native_str, which belongs to the
        /// Java caller.
        /// </summary>
        static void n_OnSetFilter_ILjava_lang_String_I (IntPtr jnienv, IntPtr native__this, int filterType, IntPtr native_str, int time)
        {
            TimeZoneResultAdapter __this = global::Java.Lang.Object.GetObject<TimeZoneResultAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string str = JNIEnv.GetString (native_str, JniHandleOwnership.DoNotTransfer);
            __this.OnSetFilter (filterType, str, time);
        }

        static IntPtr id_onSetFilter_ILjava_lang_String_I;
        [Android.Runtime.Register("onSetFilter", "(ILjava/lang/String;I)V", "GetOnSetFilter_ILjava_lang_String_IHandler")]
        public virtual unsafe void OnSetFilter (int filterType, string str, int time)
        {
            if (id_onSetFilter_ILjava_lang_String_I == IntPtr.Zero)
                id_onSetFilter_ILjava_lang_String_I = Android.Runtime.JNIEnv.GetMethodID (class_ref, "onSetFilter", "(ILjava/lang/String;I)V");
            // NewString creates a local reference that this method owns. The finally deletes it
            // even when the Java call throws, so the local reference table does not fill up over
            // many calls.
            IntPtr native_str = Android.Runtime.JNIEnv.NewString (str);
            try {
                Android.Runtime.JValue* __args = stackalloc Android.Runtime.JValue [3];
                __args [0] = new Android.Runtime.JValue (filterType);
                __args [1] = new Android.Runtime.JValue (native_str);
                __args [2] = new Android.Runtime.JValue (time);
                if (GetType () == ThresholdType)
                    Android.Runtime.JNIEnv.CallVoidMethod  (Handle, id_onSetFilter_ILjava_lang_String_I, __args);
                else
                    Android.Runtime.JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, Android.Runtime.JNIEnv.GetMethodID (ThresholdClass, "onSetFilter", "(ILjava/lang/String;I)V"), __args);
            } finally {
                Android.Runtime.JNIEnv.DeleteLocalRef (native_str);
            }
        }

        static Delegate cb_saveRecentTimezone_Ljava_lang_String_;
        static Delegate GetSaveRecentTimezone_Ljava_lang_String_Handler ()
        {
            if (cb_saveRecentTimezone_Ljava_lang_String_ == null)
                cb_saveRecentTimezone_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SaveRecentTimezone_Ljava_lang_String_);
            return cb_saveRecentTimezone_Ljava_lang_String_;
        }

        static void n_SaveRecentTimezone_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_id)
        {
            TimeZoneResultAdapter __this = global::Java.Lang.Object.GetObject<TimeZoneResultAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string id = JNIEnv.GetString (native_id, JniHandleOwnership.DoNotTransfer);
            __this.SaveRecentTimezone (id);
        }

        static IntPtr id_saveRecentTimezone_Ljava_lang_String_;
        [Android.Runtime.Register("saveRecentTimezone", "(Ljava/lang/String;)V", "GetSaveRecentTimezone_Ljava_lang_String_Handler")]
        public virtual unsafe void SaveRecentTimezone (string id)
        {
            if (id_saveRecentTimezone_Ljava_lang_String_ == IntPtr.Zero)
                id_saveRecentTimezone_Ljava_lang_String_ = Android.Runtime.JNIEnv.GetMethodID (class_ref, "saveRecentTimezone", "(Ljava/lang/String;)V");
            // Same ownership as in OnSetFilter: the id string's local reference is created here
            // and deleted in the finally below.
            IntPtr native_id = Android.Runtime.JNIEnv.NewString (id);
            try {
                Android.Runtime.JValue* __args = stackalloc Android.Runtime.JValue [1];
                __args [0] = new Android.Runtime.JValue (native_id);
                if (GetType () == ThresholdType)
                    Android.Runtime.JNIEnv.CallVoidMethod  (Handle, id_saveRecentTimezone_Ljava_lang_String_, __args);
                else
                    Android.Runtime.JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, Android.Runtime.JNIEnv.GetMethodID (ThresholdClass, "saveRecentTimezone", "(Ljava/lang/String;)V"), __args);
            } finally {
                Android.Runtime.JNIEnv.DeleteLocalRef (native_id);
            }
        }

        /// <summary>
        /// Binds the nested Java class TimeZoneResultAdapter$ViewHolder by type only. .NET gets no
        /// fields or methods from it, just a wrapper for instances that Java hands over.
        /// </summary>
        [Android.Runtime.Register("com/zennovia/betterpickers/timezonepicker/TimeZoneResultAdapter$ViewHolder", DoNotGenerateAcw=true)]
        public class ViewHolder : Java.Lang.Object
        {
            /// <summary>
            /// Kept apart from the outer class's handle because it caches the nested class, not the
            /// adapter.
            /// </summary>
            internal static IntPtr java_class_handle;
            internal static IntPtr class_ref {
                get {
                    return Android.Runtime.JNIEnv.FindClass ("com/zennovia/betterpickers/timezonepicker/TimeZoneResultAdapter$ViewHolder", ref java_class_handle);
                }
            }
            protected override IntPtr ThresholdClass {
                get { return class_ref; }
            }

            protected override global::System.Type ThresholdType {
                get { return typeof (ViewHolder); }
            }

            /// <summary>
            /// The only constructor, used by the runtime to wrap an existing Java ViewHolder; with
            /// no public constructor, instances come from the Java side.
            /// </summary>
            protected ViewHolder (IntPtr javaReference, JniHandleOwnership transfer)
                : base (javaReference, transfer)
            {
            }
        }
    }
}
