// Stand-in for Java.Lang.Object: every object is its own Java peer; Handle is a key into the JNI handle table.
using System;
using Android.Runtime;

namespace Java.Lang
{
	[Register("java/lang/Object", DoNotGenerateAcw = true)]
	public partial class Object : IJavaObject, IDisposable
	{
		IntPtr handle;

		public Object() { }

		public Object(IntPtr handle, JniHandleOwnership transfer)
		{
			if (handle != IntPtr.Zero)
				SetHandle(handle, transfer);
		}

		// Zero until the object is created on the Java side or first handed to it (see JavaVM.Register).
		public IntPtr Handle { get { return handle; } }

		protected virtual IntPtr ThresholdClass { get { return JNIEnv.FindClass("java/lang/Object"); } }

		protected virtual Type ThresholdType { get { return typeof(Object); } }

		protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
		{
			handle = value;
			JavaVM.Bind(value, this);
		}

		internal void Assign(IntPtr value) { handle = value; }

		public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
		{
			return (T)JavaVM.GetObject(handle, typeof(T));
		}

		public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
		{
			return GetObject<T>(handle, transfer);
		}

		public void Dispose() { Dispose(true); }

		protected virtual void Dispose(bool disposing) { }
	}
}
