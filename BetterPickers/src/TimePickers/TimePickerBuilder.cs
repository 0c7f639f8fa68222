/*
 * Wraps a Java time-picker builder class for use from C# through JNI, plus an adapter that turns a
 * C# delegate into the Java dialog-handler interface. Each Java method has three parts. A public
 * virtual managed method calls into Java using a method ID that is looked up once and cached. A
 * static connector named in its Register attribute supplies a delegate. An n_ callback lets Java
 * calls reach a managed override. Each setter returns a wrapper for the builder object that the
 * Java method returns, which allows chained configuration before a final Show call.
 * TimePickerDialogHandler is the object Java calls back with the chosen reference, hour and
 * minute.
 */
using System;
using Android.Runtime;
using Android.Support.V4.App;

namespace BetterPickers.TimePickers
{
    [global::Android.Runtime.Register("com/zennovia/betterpickers/timepicker/TimePickerBuilder", DoNotGenerateAcw = true)]
    public class TimePickerBuilder : Java.Lang.Object
    {
        /// <summary>
        /// Cached JNI class reference, filled by the first read of class_ref and reused afterwards;
        /// zero means the class has not been looked up yet.
        /// </summary>
        internal static IntPtr java_class_handle;
        /// <summary>
        /// JNI method ID of the Java no-argument constructor, resolved lazily by the public
        /// constructor on its first exact-type use.
        /// </summary>
        static IntPtr id_ctor;
        /// <summary>
        /// Each cb_ field caches the delegate its connector builds for Java-to-managed calls, and
        /// each id_ field caches a JNI method ID resolved against class_ref; null or zero means not
        /// yet created, and every one is filled at most once per process on first use.
        /// </summary>
        static Delegate cb_addTimePickerDialogHandler_Lcom_zennovia_betterpickers_timepicker_TimePickerDialogFragment_TimePickerDialogHandler_;
        static IntPtr id_addTimePickerDialogHandler_Lcom_zennovia_betterpickers_timepicker_TimePickerDialogFragment_TimePickerDialogHandler_;
        static Delegate cb_removeTimePickerDialogHandler_Lcom_zennovia_betterpickers_timepicker_TimePickerDialogFragment_TimePickerDialogHandler_;
        static IntPtr id_removeTimePickerDialogHandler_Lcom_zennovia_betterpickers_timepicker_TimePickerDialogFragment_TimePickerDialogHandler_;
        static Delegate cb_setFragmentManager_Landroid_support_v4_app_FragmentManager_;
        static IntPtr id_setFragmentManager_Landroid_support_v4_app_FragmentManager_;
        static Delegate cb_setReference_I;
        static IntPtr id_setReference_I;
        static Delegate cb_setStyleResId_I;
        static IntPtr id_setStyleResId_I;
        static Delegate cb_setTargetFragment_Landroid_support_v4_app_Fragment_;
        static IntPtr id_setTargetFragment_Landroid_support_v4_app_Fragment_;
        static Delegate cb_show;
        static IntPtr id_show;

        /// <summary>
        /// Delegate based interface to this Java interface...
        /// </summary>
        /// <example>
        ///     new TimePickerBuilder()
        ///         .AddTimePickerDialogHandler((reference, hourOfDay, minute) => { 
        ///             YourFunction(reference, hourOfDay, minute); 
        ///         })
        ///         .Show();
        /// </example>
        public TimePickerBuilder AddTimePickerDialogHandler(TimePickerDialogHandler.DialogCompleteDelegate dialogCompleteHandler)
        {
            // Wraps the delegate in a TimePickerDialogHandler, whose base is Java.Lang.Object so
            // it has a Java peer, then passes it to the interface overload; the returned builder
            // is whatever the Java method returns.
            return this.AddTimePickerDialogHandler(new TimePickerDialogHandler(dialogCompleteHandler));
        }

        internal static IntPtr class_ref
        {
            // Passing java_class_handle by ref lets FindClass store the resolved class there, so
            // only the first access performs the lookup.
            get { return JNIEnv.FindClass("com/zennovia/betterpickers/timepicker/TimePickerBuilder", ref java_class_handle); }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType together tell the virtual methods below whether this
        /// instance is exactly TimePickerBuilder or a managed subclass, which decides between
        /// virtual and nonvirtual JNI dispatch.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        protected override Type ThresholdType
        {
            get { return typeof(TimePickerBuilder); }
        }

        /// <summary>
        /// Used when an existing Java object is wrapped rather than created; transfer says whether
        /// this wrapper takes ownership of javaReference.
        /// </summary>
        protected TimePickerBuilder(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// The base is given a zero handle so that this constructor alone decides how the Java
        /// object is created.
        /// </summary>
        [Register(".ctor", "()V", "")]
        public TimePickerBuilder() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // If a Java peer is already attached to this instance, no second Java object is
            // created.
            if (this.Handle != IntPtr.Zero)
                return;

            // For a managed subclass, the instance is created from the subclass's own Java type
            // rather than the base class, so the Java side is the subclass peer whose overridden
            // methods route back into managed code.
            if (this.GetType() != typeof(TimePickerBuilder))
            {
                this.SetHandle(JNIEnv.StartCreateInstance(this.GetType(), "()V", new JValue[0]), JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance(this.Handle, "()V", new JValue[0]);
                return;
            }

            // For the exact type, the cached constructor ID on the base class is used, so the
            // lookup happens only on the first construction.
            if (id_ctor == IntPtr.Zero)
                id_ctor = JNIEnv.GetMethodID(class_ref, "<init>", "()V");
            // StartCreateInstance yields a local reference; TransferLocalRef hands it to this
            // wrapper before FinishCreateInstance runs the Java constructor on that handle, so the
            // handle must be set first.
            this.SetHandle(JNIEnv.StartCreateInstance(class_ref, id_ctor, new JValue[0]), JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance(this.Handle, class_ref, id_ctor, new JValue[0]);
        }

        /// <summary>
        /// Connector named in the Register attribute below; it returns a single cached delegate
        /// around the n_ callback so Java calls to this method can reach a managed subclass's
        /// override.
        /// </summary>
        static Delegate GetAddTimePickerDialogHandler_Lcom_zennovia_betterpickers_timepicker_TimePickerDialogFragment_TimePickerDialogHandler_Handler()
        {
            if (cb_addTimePickerDialogHandler_Lcom_zennovia_betterpickers_timepicker_TimePickerDialogFragment_TimePickerDialogHandler_ == null)
                cb_addTimePickerDialogHandler_Lcom_zennovia_betterpickers_timepicker_TimePickerDialogFragment_TimePickerDialogHandler_ = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr, IntPtr>(n_AddTimePickerDialogHandler_Lcom_zennovia_betterpickers_timepicker_TimePickerDialogFragment_TimePickerDialogHandler_));
            return cb_addTimePickerDialogHandler_Lcom_zennovia_betterpickers_timepicker_TimePickerDialogFragment_TimePickerDialogHandler_;
        }

        /// <summary>
        /// Java-to-managed entry point: looks up the managed wrappers for the Java builder and
        /// handler without taking ownership of Java's references, calls the virtual method so any
        /// override runs, and returns the result as a new local JNI reference for Java to use.
        /// </summary>
        static IntPtr n_AddTimePickerDialogHandler_Lcom_zennovia_betterpickers_timepicker_TimePickerDialogFragment_TimePickerDialogHandler_(IntPtr jnienv, IntPtr native__this, IntPtr native_handler)
        {
            TimePickerBuilder __this = Java.Lang.Object.GetObject<TimePickerBuilder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            TimePickerDialogFragment.ITimePickerDialogHandler handler = Java.Lang.Object.GetObject<TimePickerDialogFragment.ITimePickerDialogHandler>(native_handler, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.AddTimePickerDialogHandler(handler));
        }

        [Register("addTimePickerDialogHandler", "(Lcom/zennovia/betterpickers/timepicker/TimePickerDialogFragment$TimePickerDialogHandler;)Lcom/zennovia/betterpickers/timepicker/TimePickerBuilder;", "GetAddTimePickerDialogHandler_Lcom_zennovia_betterpickers_timepicker_TimePickerDialogFragment_TimePickerDialogHandler_Handler")]
        public virtual unsafe TimePickerBuilder AddTimePickerDialogHandler(TimePickerDialogFragment.ITimePickerDialogHandler handler)
        {
            // The method ID is resolved against class_ref once and then reused by every later call
            // on the exact type.
            if (id_addTimePickerDialogHandler_Lcom_zennovia_betterpickers_timepicker_TimePickerDialogFragment_TimePickerDialogHandler_ == IntPtr.Zero)
                id_addTimePickerDialogHandler_Lcom_zennovia_betterpickers_timepicker_TimePickerDialogFragment_TimePickerDialogHandler_ = JNIEnv.GetMethodID(class_ref, "addTimePickerDialogHandler", "(Lcom/zennovia/betterpickers/timepicker/TimePickerDialogFragment$TimePickerDialogHandler;)Lcom/zennovia/betterpickers/timepicker/TimePickerBuilder;");
            // A one-slot argument buffer on the stack holds the handler's JNI reference for the
            // duration of the call.
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(handler);
            TimePickerBuilder __ret;
            // On the exact type a normal virtual JNI call is made; for a subclass the base Java
            // implementation is called nonvirtually, because a virtual call would dispatch back
            // into the managed override and recurse. The nonvirtual branch looks up its method ID
            // on every call instead of using the cache.
            if (this.GetType() == ThresholdType)
                __ret = Java.Lang.Object.GetObject<TimePickerBuilder>(JNIEnv.CallObjectMethod(this.Handle, id_addTimePickerDialogHandler_Lcom_zennovia_betterpickers_timepicker_TimePickerDialogFragment_TimePickerDialogHandler_, __args), JniHandleOwnership.TransferLocalRef);
            else
                __ret = Java.Lang.Object.GetObject<TimePickerBuilder>(JNIEnv.CallNonvirtualObjectMethod(this.Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "addTimePickerDialogHandler", "(Lcom/zennovia/betterpickers/timepicker/TimePickerDialogFragment$TimePickerDialogHandler;)Lcom/zennovia/betterpickers/timepicker/TimePickerBuilder;"), __args), JniHandleOwnership.TransferLocalRef);
            // The Java result's local reference was handed to the returned wrapper through
            // TransferLocalRef, so no separate release is needed here.
            return __ret;
        }

        static Delegate GetRemoveTimePickerDialogHandler_Lcom_zennovia_betterpickers_timepicker_TimePickerDialogFragment_TimePickerDialogHandler_Handler()
        {
            // Same lazy, cached connector pattern as for adding a handler, here for removal.
            if (cb_removeTimePickerDialogHandler_Lcom_zennovia_betterpickers_timepicker_TimePickerDialogFragment_TimePickerDialogHandler_ == null)
                cb_removeTimePickerDialogHandler_Lcom_zennovia_betterpickers_timepicker_TimePickerDialogFragment_TimePickerDialogHandler_ = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr, IntPtr>(n_RemoveTimePickerDialogHandler_Lcom_zennovia_betterpickers_timepicker_TimePickerDialogFragment_TimePickerDialogHandler_));
            return cb_removeTimePickerDialogHandler_Lcom_zennovia_betterpickers_timepicker_TimePickerDialogFragment_TimePickerDialogHandler_;
        }

        /// <summary>
        /// Java-to-managed entry for removal; wraps both references without owning them and returns
        /// the virtual method's result as a new local reference.
        /// </summary>
        static IntPtr n_RemoveTimePickerDialogHandler_Lcom_zennovia_betterpickers_timepicker_TimePickerDialogFragment_TimePickerDialogHandler_(IntPtr jnienv, IntPtr native__this, IntPtr native_handler)
        {
            TimePickerBuilder __this = Java.Lang.Object.GetObject<TimePickerBuilder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            TimePickerDialogFragment.ITimePickerDialogHandler handler = Java.Lang.Object.GetObject<TimePickerDialogFragment.ITimePickerDialogHandler>(native_handler, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.RemoveTimePickerDialogHandler(handler));
        }

        [Register("removeTimePickerDialogHandler", "(Lcom/zennovia/betterpickers/timepicker/TimePickerDialogFragment$TimePickerDialogHandler;)Lcom/zennovia/betterpickers/timepicker/TimePickerBuilder;", "GetRemoveTimePickerDialogHandler_Lcom_zennovia_betterpickers_timepicker_TimePickerDialogFragment_TimePickerDialogHandler_Handler")]
        public virtual unsafe TimePickerBuilder RemoveTimePickerDialogHandler(TimePickerDialogFragment.ITimePickerDialogHandler handler)
        {
            if (id_removeTimePickerDialogHandler_Lcom_zennovia_betterpickers_timepicker_TimePickerDialogFragment_TimePickerDialogHandler_ == IntPtr.Zero)
                id_removeTimePickerDialogHandler_Lcom_zennovia_betterpickers_timepicker_TimePickerDialogFragment_TimePickerDialogHandler_ = JNIEnv.GetMethodID(class_ref, "removeTimePickerDialogHandler", "(Lcom/zennovia/betterpickers/timepicker/TimePickerDialogFragment$TimePickerDialogHandler;)Lcom/zennovia/betterpickers/timepicker/TimePickerBuilder;");
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(handler);
            TimePickerBuilder __ret;
            // Virtual call on the exact type and nonvirtual call on the base class for subclasses,
            // for the same recursion reason as in AddTimePickerDialogHandler.
            if (this.GetType() == ThresholdType)
                __ret = Java.Lang.Object.GetObject<TimePickerBuilder>(JNIEnv.CallObjectMethod(this.Handle, id_removeTimePickerDialogHandler_Lcom_zennovia_betterpickers_timepicker_TimePickerDialogFragment_TimePickerDialogHandler_, __args), JniHandleOwnership.TransferLocalRef);
            else
                __ret = Java.Lang.Object.GetObject<TimePickerBuilder>(JNIEnv.CallNonvirtualObjectMethod(this.Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "removeTimePickerDialogHandler", "(Lcom/zennovia/betterpickers/timepicker/TimePickerDialogFragment$TimePickerDialogHandler;)Lcom/zennovia/betterpickers/timepicker/TimePickerBuilder;"), __args), JniHandleOwnership.TransferLocalRef);
            return __ret;
        }

        static Delegate GetSetFragmentManager_Landroid_support_v4_app_FragmentManager_Handler()
        {
            // Lazily builds and caches the connector delegate for setFragmentManager.
            if (cb_setFragmentManager_Landroid_support_v4_app_FragmentManager_ == null)
                cb_setFragmentManager_Landroid_support_v4_app_FragmentManager_ = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr, IntPtr>(n_SetFragmentManager_Landroid_support_v4_app_FragmentManager_));
            return cb_setFragmentManager_Landroid_support_v4_app_FragmentManager_;
        }

        /// <summary>
        /// Wraps the incoming Java FragmentManager reference without taking ownership and forwards
        /// it to the virtual setter.
        /// </summary>
        static IntPtr n_SetFragmentManager_Landroid_support_v4_app_FragmentManager_(IntPtr jnienv, IntPtr native__this, IntPtr native_manager)
        {
            TimePickerBuilder __this = Java.Lang.Object.GetObject<TimePickerBuilder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            FragmentManager manager = Java.Lang.Object.GetObject<FragmentManager>(native_manager, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.SetFragmentManager(manager));
        }

        [Register("setFragmentManager", "(Landroid/support/v4/app/FragmentManager;)Lcom/zennovia/betterpickers/timepicker/TimePickerBuilder;", "GetSetFragmentManager_Landroid_support_v4_app_FragmentManager_Handler")]
        public virtual unsafe TimePickerBuilder SetFragmentManager(FragmentManager manager)
        {
            // Resolves the setFragmentManager method ID once against class_ref.
            if (id_setFragmentManager_Landroid_support_v4_app_FragmentManager_ == IntPtr.Zero)
                id_setFragmentManager_Landroid_support_v4_app_FragmentManager_ = JNIEnv.GetMethodID(class_ref, "setFragmentManager", "(Landroid/support/v4/app/FragmentManager;)Lcom/zennovia/betterpickers/timepicker/TimePickerBuilder;");
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(manager);
            TimePickerBuilder __ret;
            // A subclass takes the nonvirtual branch so the Java base implementation runs instead
            // of re-entering the managed override.
            if (this.GetType() == ThresholdType)
                __ret = Java.Lang.Object.GetObject<TimePickerBuilder>(JNIEnv.CallObjectMethod(this.Handle, id_setFragmentManager_Landroid_support_v4_app_FragmentManager_, __args), JniHandleOwnership.TransferLocalRef);
            else
                __ret = Java.Lang.Object.GetObject<TimePickerBuilder>(JNIEnv.CallNonvirtualObjectMethod(this.Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setFragmentManager", "(Landroid/support/v4/app/FragmentManager;)Lcom/zennovia/betterpickers/timepicker/TimePickerBuilder;"), __args), JniHandleOwnership.TransferLocalRef);
            return __ret;
        }

        static Delegate GetSetReference_IHandler()
        {
            // The callback signature takes an int directly because the Java parameter is a
            // primitive, so no wrapper lookup is needed for it.
            if (cb_setReference_I == null)
                cb_setReference_I = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, int, IntPtr>(n_SetReference_I));
            return cb_setReference_I;
        }

        static IntPtr n_SetReference_I(IntPtr jnienv, IntPtr native__this, int reference)
        {
            // Only the builder reference needs wrapping; the int reference value is passed through
            // unchanged.
            TimePickerBuilder __this = Java.Lang.Object.GetObject<TimePickerBuilder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.SetReference(reference));
        }

        [Register("setReference", "(I)Lcom/zennovia/betterpickers/timepicker/TimePickerBuilder;", "GetSetReference_IHandler")]
        public virtual unsafe TimePickerBuilder SetReference(int reference)
        {
            if (id_setReference_I == IntPtr.Zero)
                id_setReference_I = JNIEnv.GetMethodID(class_ref, "setReference", "(I)Lcom/zennovia/betterpickers/timepicker/TimePickerBuilder;");
            JValue* __args = stackalloc JValue[1];
            // The int is copied into the JValue by value; this method returns from each branch
            // directly instead of through a __ret local, with the same effect.
            __args[0] = new JValue(reference);
            if (this.GetType() == ThresholdType)
                return Java.Lang.Object.GetObject<TimePickerBuilder>(JNIEnv.CallObjectMethod(this.Handle, id_setReference_I, __args), JniHandleOwnership.TransferLocalRef);
            return Java.Lang.Object.GetObject<TimePickerBuilder>(JNIEnv.CallNonvirtualObjectMethod(this.Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setReference", "(I)Lcom/zennovia/betterpickers/timepicker/TimePickerBuilder;"), __args), JniHandleOwnership.TransferLocalRef);
        }

        static Delegate GetSetStyleResId_IHandler()
        {
            // Lazily builds and caches the connector delegate for setStyleResId, which also takes
            // a primitive int.
            if (cb_setStyleResId_I == null)
                cb_setStyleResId_I = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, int, IntPtr>(n_SetStyleResId_I));
            return cb_setStyleResId_I;
        }

        static IntPtr n_SetStyleResId_I(IntPtr jnienv, IntPtr native__this, int styleResId)
        {
            // Forwards the raw int to the virtual setter, so any override sees the value
            // unchanged.
            TimePickerBuilder __this = Java.Lang.Object.GetObject<TimePickerBuilder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.SetStyleResId(styleResId));
        }

        [Register("setStyleResId", "(I)Lcom/zennovia/betterpickers/timepicker/TimePickerBuilder;", "GetSetStyleResId_IHandler")]
        public virtual unsafe TimePickerBuilder SetStyleResId(int styleResId)
        {
            // Resolves the setStyleResId method ID once against class_ref.
            if (id_setStyleResId_I == IntPtr.Zero)
                id_setStyleResId_I = JNIEnv.GetMethodID(class_ref, "setStyleResId", "(I)Lcom/zennovia/betterpickers/timepicker/TimePickerBuilder;");
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(styleResId);
            // Exact type calls virtually; a subclass calls the Java base implementation
            // nonvirtually.
            if (this.GetType() == ThresholdType)
                return Java.Lang.Object.GetObject<TimePickerBuilder>(JNIEnv.CallObjectMethod(this.Handle, id_setStyleResId_I, __args), JniHandleOwnership.TransferLocalRef);
            return Java.Lang.Object.GetObject<TimePickerBuilder>(JNIEnv.CallNonvirtualObjectMethod(this.Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setStyleResId", "(I)Lcom/zennovia/betterpickers/timepicker/TimePickerBuilder;"), __args), JniHandleOwnership.TransferLocalRef);
        }

        static Delegate GetSetTargetFragment_Landroid_support_v4_app_Fragment_Handler()
        {
            // Lazily builds and caches the connector delegate for setTargetFragment.
            if (cb_setTargetFragment_Landroid_support_v4_app_Fragment_ == null)
                cb_setTargetFragment_Landroid_support_v4_app_Fragment_ = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr, IntPtr>(n_SetTargetFragment_Landroid_support_v4_app_Fragment_));
            return cb_setTargetFragment_Landroid_support_v4_app_Fragment_;
        }

        static IntPtr n_SetTargetFragment_Landroid_support_v4_app_Fragment_(IntPtr jnienv, IntPtr native__this, IntPtr native_targetFragment)
        {
            // Wraps both the builder and the target Fragment references from Java without owning
            // them before calling the virtual setter.
            TimePickerBuilder __this = Java.Lang.Object.GetObject<TimePickerBuilder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            Fragment targetFragment = Java.Lang.Object.GetObject<Fragment>(native_targetFragment, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.SetTargetFragment(targetFragment));
        }

        [Register("setTargetFragment", "(Landroid/support/v4/app/Fragment;)Lcom/zennovia/betterpickers/timepicker/TimePickerBuilder;", "GetSetTargetFragment_Landroid_support_v4_app_Fragment_Handler")]
        public virtual unsafe TimePickerBuilder SetTargetFragment(Fragment targetFragment)
        {
            // Resolves the setTargetFragment method ID once against class_ref.
            if (id_setTargetFragment_Landroid_support_v4_app_Fragment_ == IntPtr.Zero)
                id_setTargetFragment_Landroid_support_v4_app_Fragment_ = JNIEnv.GetMethodID(class_ref, "setTargetFragment", "(Landroid/support/v4/app/Fragment;)Lcom/zennovia/betterpickers/timepicker/TimePickerBuilder;");
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(targetFragment);
            TimePickerBuilder __ret;
            // Same dispatch split as the other setters: virtual on the exact type, nonvirtual for
            // managed subclasses.
            if (this.GetType() == ThresholdType)
                __ret = Java.Lang.Object.GetObject<TimePickerBuilder>(JNIEnv.CallObjectMethod(this.Handle, id_setTargetFragment_Landroid_support_v4_app_Fragment_, __args), JniHandleOwnership.TransferLocalRef);
            else
                __ret = Java.Lang.Object.GetObject<TimePickerBuilder>(JNIEnv.CallNonvirtualObjectMethod(this.Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setTargetFragment", "(Landroid/support/v4/app/Fragment;)Lcom/zennovia/betterpickers/timepicker/TimePickerBuilder;"), __args), JniHandleOwnership.TransferLocalRef);
            return __ret;
        }

        static Delegate GetShowHandler()
        {
            // The connector uses an Action because show returns void, so the callback hands
            // nothing back to Java.
            if (cb_show == null)
                cb_show = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr>(n_Show));
            return cb_show;
        }

        static void n_Show(IntPtr jnienv, IntPtr native__this)
        {
            // Looks up the managed wrapper for the Java builder and invokes the virtual Show, so a
            // managed override runs when Java calls show.
            TimePickerBuilder __this = Java.Lang.Object.GetObject<TimePickerBuilder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Show();
        }

        [Register("show", "()V", "GetShowHandler")]
        public virtual void Show()
        {
            // Resolves the show method ID once; show takes no arguments, so no argument buffer is
            // built.
            if (id_show == IntPtr.Zero)
                id_show = JNIEnv.GetMethodID(class_ref, "show", "()V");
            // Exact type calls show virtually and returns at once; a subclass falls through to the
            // nonvirtual call below to avoid re-entering its own override.
            if (this.GetType() == ThresholdType)
            {
                JNIEnv.CallVoidMethod(this.Handle, id_show);
                return;
            }
            JNIEnv.CallNonvirtualVoidMethod(this.Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "show", "()V"));
        }
    }

    /// <summary>
    /// Adapts a C# callback to the Java handler interface. Because it derives from Java.Lang.Object
    /// it has a Java peer that the builder can hold and call. The delegate can be replaced after
    /// construction through DialogCompleteHandler.
    /// </summary>
    public class TimePickerDialogHandler : Java.Lang.Object, TimePickerDialogFragment.ITimePickerDialogHandler
    {
        /// <summary>
        /// Signature mirrors OnDialogTimeSet, so the three values Java reports are passed straight
        /// through in the same order.
        /// </summary>
        public delegate void DialogCompleteDelegate(int reference, int hourOfDay, int minute);

        public TimePickerDialogHandler(DialogCompleteDelegate dialogCompleteHandler)
        {
            this.DialogCompleteHandler = dialogCompleteHandler;
        }

        public DialogCompleteDelegate DialogCompleteHandler { get; set; }

        /// <summary>
        /// Called when the timepicker dialog has completed.
        /// </summary>
        public void OnDialogTimeSet(int reference, int hourOfDay, int minute)
        {
            // With no delegate set, the callback from Java returns without doing anything;
            // otherwise the delegate is called with the values exactly as received.
            if (this.DialogCompleteHandler != null)
                this.DialogCompleteHandler(reference, hourOfDay, minute);
        }
    }
}
