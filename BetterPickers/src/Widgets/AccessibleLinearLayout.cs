/*
 * Binds three Java widget classes to managed types so C# code can create them and the Android
 * runtime can wrap them. Each type names its Java class through its Register attribute. It
 * resolves that class's JNI handle on first use and caches it. Each public constructor starts the
 * managed object with no Java peer. It then builds one through the Java constructor whose JNI
 * signature matches its parameters, taking a different path when the runtime type is a managed
 * subclass. The protected handle constructor wraps a Java object that already exists.
 */
using System;
using Android.Runtime;
using Android.Views;
using Android.Views.Accessibility;
using Android.Content;
using Android.Util;
using Android.Widget;
using Android.Views.Animations;

namespace BetterPickers.Widgets
{
	/// <summary>
	/// DoNotGenerateAcw = true stops the build from generating a Java callable wrapper, so this
	/// type maps onto the existing Java class named by JniClassName.
	/// </summary>
	[Register(JniClassName, DoNotGenerateAcw = true)]
	public class AccessibleLinearLayout: LinearLayout
	{
		private const string JniClassName = "com/zennovia/betterpickers/widget/AccessibleLinearLayout";
		private const string CtorContextAttrsSignature = "(Landroid/content/Context;Landroid/util/AttributeSet;)V";

		/// <summary>
		/// Filled in by JNIEnv.FindClass on the first lookup through class_ref, and zero until
		/// then.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Method ID of the Java (Context, AttributeSet) constructor. It is looked up on the first
		/// direct construction of this exact type and reused after that.
		/// </summary>
		private static IntPtr ctorContextAttrsId;

		/// <summary>
		/// Every read goes through FindClass, which passes the cached handle by reference so the
		/// class is resolved only while that handle is still zero.
		/// </summary>
		internal static IntPtr class_ref
		{
			get { return JNIEnv.FindClass(JniClassName, ref java_class_handle); }
		}

		/// <summary>
		/// Together with ThresholdType, tells the binding runtime which Java class and managed type
		/// this binding covers, so calls on this exact type can be told apart from calls on managed
		/// subclasses.
		/// </summary>
		protected override IntPtr ThresholdClass
		{
			get { return class_ref; }
		}

		protected override Type ThresholdType
		{
			get { return typeof(AccessibleLinearLayout); }
		}

		/// <summary>
		/// The runtime uses this constructor to wrap a Java instance it already holds, such as a
		/// view inflated from layout XML, and `transfer` says who owns that reference.
		/// </summary>
		protected AccessibleLinearLayout(IntPtr javaReference, JniHandleOwnership transfer):base(javaReference, transfer)
		{
		}

		[Register(".ctor", CtorContextAttrsSignature, "")]
		public AccessibleLinearLayout(Context context, IAttributeSet attrs):base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java peer was already attached during base construction,
			// and creating another would make a second Java object.
			if (Handle != IntPtr.Zero)
				return;

			JValue[] args = { new JValue(context), new JValue(attrs) };

			// For a managed subclass, the instance is created from the runtime type so that the
			// subclass's own Java peer is built. The cached method ID belongs to the bound Java
			// class, so it cannot be used here.
			if (GetType() != typeof(AccessibleLinearLayout))
			{
				SetHandle(JNIEnv.StartCreateInstance(GetType(), CtorContextAttrsSignature, args), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance(Handle, CtorContextAttrsSignature, args);
				return;
			}

			// Zero means the constructor ID has not been resolved yet. It is resolved once and
			// kept for later constructions.
			if (ctorContextAttrsId == IntPtr.Zero)
				ctorContextAttrsId = JNIEnv.GetMethodID(class_ref, "<init>", CtorContextAttrsSignature);

			// StartCreateInstance allocates the Java object and FinishCreateInstance then runs its
			// constructor with the same args. SetHandle takes over the returned local reference.
			SetHandle(JNIEnv.StartCreateInstance(class_ref, ctorContextAttrsId, args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance(Handle, class_ref, ctorContextAttrsId, args);
		}
	}

	/// <summary>
	/// Follows the same binding pattern as AccessibleLinearLayout, but over TextView, with its own
	/// class handle and cached constructor ID.
	/// </summary>
	[Register(JniClassName, DoNotGenerateAcw = true)]
	public class AccessibleTextView : TextView {
		private const string JniClassName = "com/zennovia/betterpickers/widget/AccessibleTextView";
		private const string CtorContextAttrsSignature = "(Landroid/content/Context;Landroid/util/AttributeSet;)V";

		internal static IntPtr java_class_handle;
		private static IntPtr ctorContextAttrsId;

		internal static IntPtr class_ref
		{
			get { return JNIEnv.FindClass(JniClassName, ref java_class_handle); }
		}

		protected override IntPtr ThresholdClass
		{
			get { return class_ref; }
		}

		protected override Type ThresholdType
		{
			get { return typeof(AccessibleTextView); }
		}

		protected AccessibleTextView(IntPtr javaReference, JniHandleOwnership transfer):base(javaReference, transfer)
		{
		}

		[Register(".ctor", CtorContextAttrsSignature, "")]
		public AccessibleTextView(Context context, IAttributeSet attrs):base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early for the same reason as in AccessibleLinearLayout: a peer already
			// exists.
			if (Handle != IntPtr.Zero)
				return;

			JValue[] args = { new JValue(context), new JValue(attrs) };

			if (GetType() != typeof(AccessibleTextView))
			{
				SetHandle(JNIEnv.StartCreateInstance(GetType(), CtorContextAttrsSignature, args), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance(Handle, CtorContextAttrsSignature, args);
				return;
			}

			if (ctorContextAttrsId == IntPtr.Zero)
				ctorContextAttrsId = JNIEnv.GetMethodID(class_ref, "<init>", CtorContextAttrsSignature);

			SetHandle(JNIEnv.StartCreateInstance(class_ref, ctorContextAttrsId, args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance(Handle, class_ref, ctorContextAttrsId, args);
		}
	}

	/// <summary>
	/// Binds three Java constructors instead of one, each with its own signature constant and its
	/// own lazily cached method ID.
	/// </summary>
	[Register(JniClassName, DoNotGenerateAcw = true)]
	public class AutoScrollHorizontalScrollView : HorizontalScrollView
	{
		private const string JniClassName = "com/zennovia/betterpickers/widget/AutoScrollHorizontalScrollView";
		private const string CtorContextSignature = "(Landroid/content/Context;)V";
		private const string CtorContextAttrsSignature = "(Landroid/content/Context;Landroid/util/AttributeSet;)V";
		private const string CtorContextAttrsStyleSignature = "(Landroid/content/Context;Landroid/util/AttributeSet;I)V";

		internal static IntPtr java_class_handle;
		/// <summary>
		/// Each ID is resolved separately on the first direct use of its matching constructor, so
		/// an unused overload never triggers a lookup.
		/// </summary>
		private static IntPtr ctorContextId;
		private static IntPtr ctorContextAttrsId;
		private static IntPtr ctorContextAttrsStyleId;

		internal static IntPtr class_ref
		{
			get { return JNIEnv.FindClass(JniClassName, ref java_class_handle); }
		}

		protected override IntPtr ThresholdClass
		{
			get { return class_ref; }
		}

		protected override Type ThresholdType
		{
			get { return typeof(AutoScrollHorizontalScrollView); }
		}

		protected AutoScrollHorizontalScrollView(IntPtr javaReference, JniHandleOwnership transfer):base(javaReference, transfer)
		{
		}

		/// <summary>
		/// The Context-only overload is the usual choice when the view is built in code rather than
		/// inflated with attributes.
		/// </summary>
		[Register(".ctor", CtorContextSignature, "")]
		public AutoScrollHorizontalScrollView(Context context):base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			JValue[] args = { new JValue(context) };

			if (GetType() != typeof(AutoScrollHorizontalScrollView))
			{
				SetHandle(JNIEnv.StartCreateInstance(GetType(), CtorContextSignature, args), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance(Handle, CtorContextSignature, args);
				return;
			}

			if (ctorContextId == IntPtr.Zero)
				ctorContextId = JNIEnv.GetMethodID(class_ref, "<init>", CtorContextSignature);

			SetHandle(JNIEnv.StartCreateInstance(class_ref, ctorContextId, args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance(Handle, class_ref, ctorContextId, args);
		}

		[Register(".ctor", CtorContextAttrsSignature, "")]
		public AutoScrollHorizontalScrollView(Context context, IAttributeSet attrs):base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			JValue[] args = { new JValue(context), new JValue(attrs) };

			if (GetType() != typeof(AutoScrollHorizontalScrollView))
			{
				SetHandle(JNIEnv.StartCreateInstance(GetType(), CtorContextAttrsSignature, args), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance(Handle, CtorContextAttrsSignature, args);
				return;
			}

			if (ctorContextAttrsId == IntPtr.Zero)
				ctorContextAttrsId = JNIEnv.GetMethodID(class_ref, "<init>", CtorContextAttrsSignature);

			SetHandle(JNIEnv.StartCreateInstance(class_ref, ctorContextAttrsId, args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance(Handle, class_ref, ctorContextAttrsId, args);
		}

		[Register(".ctor", CtorContextAttrsStyleSignature, "")]
		public AutoScrollHorizontalScrollView(Context context, IAttributeSet attrs, int defStyle):base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			JValue[] args = { new JValue(context), new JValue(attrs), new JValue(defStyle) };

			if (GetType() != typeof(AutoScrollHorizontalScrollView))
			{
				SetHandle(JNIEnv.StartCreateInstance(GetType(), CtorContextAttrsStyleSignature, args), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance(Handle, CtorContextAttrsStyleSignature, args);
				return;
			}

			// Zero means this overload has not been resolved before. For example, a first call
			// through the three-argument constructor sets only this ID and leaves the other two at
			// zero.
			if (ctorContextAttrsStyleId == IntPtr.Zero)
				ctorContextAttrsStyleId = JNIEnv.GetMethodID(class_ref, "<init>", CtorContextAttrsStyleSignature);

			SetHandle(JNIEnv.StartCreateInstance(class_ref, ctorContextAttrsStyleId, args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance(Handle, class_ref, ctorContextAttrsStyleId, args);
		}
	}
}
