// Stand-in for Android.Runtime's JavaList<T>, JavaArray<T> and CharSequence: copies between managed values and Java-side ones by handle.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Java.Lang;

namespace Android.Runtime
{
	public sealed class JavaList<T>
	{
		/// <summary>
		/// The transfer argument is ignored in this stub, unlike Xamarin.Android, where
		/// TransferLocalRef deletes the passed local reference.
		/// </summary>
		public static IList<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
		{
			var list = (IEnumerable)JavaVM.Target(handle);
			return list?.Cast<object>().Select(item => (T)JavaVM.ToManaged(item, typeof(T))).ToList();
		}

		public static IntPtr ToLocalJniHandle(IList<T> items)
		{
			return items == null ? IntPtr.Zero : JavaVM.Register(items.Select(item => JavaVM.Target(JavaVM.Register(item))).ToList());
		}
	}

	public sealed class JavaArray<T>
	{
		public static IList<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
		{
			return ((T[])JavaVM.Target(handle))?.ToArray();
		}

		public static IntPtr ToLocalJniHandle(IList<T> items)
		{
			return items == null ? IntPtr.Zero : JavaVM.Register(items.ToArray());
		}
	}

	// A Java CharSequence is a Java-side string.
	public static class CharSequence
	{
		public static IntPtr ToLocalJniHandle(ICharSequence value)
		{
			return value == null ? IntPtr.Zero : JNIEnv.NewString(value.ToString());
		}
	}
}
