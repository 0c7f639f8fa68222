/*
 * Binds a Java DialogFragment subclass and its nested callback interface, which reports the chosen
 * hour and minute together with a reference number. Calls run in both directions. When Java calls
 * onDialogTimeSet on a managed implementer, the Register connector leads the runtime to
 * GetOnDialogTimeSet_IIIHandler, whose delegate runs n_OnDialogTimeSet_III and forwards the call
 * to the managed object. When managed code holds a Java implementer,
 * ITimePickerDialogHandlerInvoker wraps it and forwards OnDialogTimeSet across JNI.
 */
using System;
using Android.Runtime;

namespace BetterPickers.TimePickers
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.zennovia.betterpickers.timepicker']/class[@name='TimePickerDialogFragment']"
    [global::Android.Runtime.Register ("com/zennovia/betterpickers/timepicker/TimePickerDialogFragment", DoNotGenerateAcw=true)]
    public class TimePickerDialogFragment : global::Android.Support.V4.App.DialogFragment {

        /// <summary>
        /// This is the only constructor, so instances come only from wrapping Java objects that
        /// already exist.
        /// </summary>
        protected TimePickerDialogFragment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        // Metadata.xml XPath interface reference: path="/api/package[@name='com.zennovia.betterpickers.timepicker']/interface[@name='TimePickerDialogFragment.TimePickerDialogHandler']"
        [Register ("com/zennovia/betterpickers/timepicker/TimePickerDialogFragment$TimePickerDialogHandler", "", "BetterPickers.TimePickers.TimePickerDialogFragment/ITimePickerDialogHandlerInvoker")]
        public interface ITimePickerDialogHandler : IJavaObject {

            [Register ("onDialogTimeSet", "(III)V", "GetOnDialogTimeSet_IIIHandler:BetterPickers.TimePickers.TimePickerDialogFragment/ITimePickerDialogHandlerInvoker, BetterPickers")]
            void OnDialogTimeSet (int reference, int hourOfDay, int minute);
        }

        [global::Android.Runtime.Register ("com/zennovia/betterpickers/timepicker/TimePickerDialogFragment$TimePickerDialogHandler", DoNotGenerateAcw=true)]
        internal class ITimePickerDialogHandlerInvoker : global::Java.Lang.Object, ITimePickerDialogHandler {

            /// <summary>
            /// Resolved once, when the type is first used; Validate uses it to check that an
            /// incoming handle implements the interface.
            /// </summary>
            static IntPtr java_class_ref = JNIEnv.FindClass ("com/zennovia/betterpickers/timepicker/TimePickerDialogFragment$TimePickerDialogHandler");
            IntPtr class_ref;

            protected override IntPtr ThresholdClass {
                get { return class_ref; }
            }

            protected override global::System.Type ThresholdType {
                get { return typeof (ITimePickerDialogHandlerInvoker); }
            }

            /// <summary>
            /// Runs before the base constructor, so a handle whose object does not implement the
            /// interface is rejected with InvalidCastException before any wrapper exists.
            /// </summary>
            static IntPtr Validate (IntPtr handle)
            {
                if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                    throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                                JNIEnv.GetClassNameFromInstance (handle), "com.zennovia.betterpickers.timepicker.TimePickerDialogFragment.TimePickerDialogHandler"));
                return handle;
            }

            public ITimePickerDialogHandlerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
            {
                // The object's actual class is kept, not the interface. It is held as a global
                // reference because later method lookups use it, and a local reference would not
                // outlive this constructor.
                IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
                this.class_ref = JNIEnv.NewGlobalRef (local_ref);
                JNIEnv.DeleteLocalRef (local_ref);
            }

            /// <summary>
            /// Built once and reused each time the native method is registered.
            /// </summary>
            static Delegate cb_onDialogTimeSet_III;
#pragma warning disable 0169
            static Delegate GetOnDialogTimeSet_IIIHandler ()
            {
                if (cb_onDialogTimeSet_III == null)
                    cb_onDialogTimeSet_III = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int, int>) n_OnDialogTimeSet_III);
                return cb_onDialogTimeSet_III;
            }

            static void n_OnDialogTimeSet_III (IntPtr jnienv, IntPtr native__this, int reference, int hourOfDay, int minute)
            {
                // DoNotTransfer leaves the reference with the Java caller, so the wrapper must not
                // release it.
                ITimePickerDialogHandler __this = global::Java.Lang.Object.GetObject<ITimePickerDialogHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.OnDialogTimeSet (reference, hourOfDay, minute);
            }
#pragma warning restore 0169

            /// <summary>
            /// Kept per instance because it is resolved against this object's own class in
            /// class_ref.
            /// </summary>
            IntPtr id_onDialogTimeSet_III;
            public unsafe void OnDialogTimeSet (int reference, int hourOfDay, int minute)
            {
                if (id_onDialogTimeSet_III == IntPtr.Zero)
                    id_onDialogTimeSet_III = JNIEnv.GetMethodID (class_ref, "onDialogTimeSet", "(III)V");
                // The three ints go into a stack array in the order of the (III) signature:
                // reference, hour, minute.
                JValue* __args = stackalloc JValue [3];
                __args [0] = new JValue (reference);
                __args [1] = new JValue (hourOfDay);
                __args [2] = new JValue (minute);
                JNIEnv.CallVoidMethod (Handle, id_onDialogTimeSet_III, __args);
            }
        }
    }
}
