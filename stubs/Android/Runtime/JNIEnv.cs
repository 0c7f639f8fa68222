// Stand-in for Android.Runtime's JNI layer (JNIEnv, JValue, RegisterAttribute, JNINativeWrapper), running on the handle table of JavaVM.
using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace Android.Runtime
{
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Constructor | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field, Inherited = false)]
	public sealed class RegisterAttribute : Attribute
	{
		public RegisterAttribute(string name) { Name = name; }
		public RegisterAttribute(string name, string signature, string connector) { Name = name; Signature = signature; Connector = connector; }
		public string Name { get; }
		public string Signature { get; }
		public string Connector { get; }
		public bool DoNotGenerateAcw { get; set; }
	}

	/// <summary>
	/// CreateDelegate hands the delegate back unchanged, whereas Xamarin.Android wraps it so that a
	/// managed exception thrown inside is raised as a Java exception instead of escaping.
	/// </summary>
	public static class JNINativeWrapper
	{
		// Java reaches the n_* methods through the delegates their connectors return (see JavaVM.CallRaw).
		public static Delegate CreateDelegate(Delegate dlg) { return dlg; }
	}

	// One JNI argument; references are handles.
	[StructLayout(LayoutKind.Explicit)]
	public struct JValue
	{
		[FieldOffset(0)] internal bool z;
		[FieldOffset(0)] internal int i;
		[FieldOffset(0)] internal long j;
		[FieldOffset(0)] internal float f;
		[FieldOffset(0)] internal double d;
		[FieldOffset(0)] internal IntPtr l;

		public JValue(bool value) : this() { z = value; }
		public JValue(int value) : this() { i = value; }
		public JValue(long value) : this() { j = value; }
		public JValue(float value) : this() { f = value; }
		public JValue(double value) : this() { d = value; }
		public JValue(IntPtr value) : this() { l = value; }
		public JValue(IJavaObject value) : this() { l = JNIEnv.ToLocalJniHandle(value); }

		internal object Get(string descriptor)
		{
			switch (descriptor[0])
			{
				case 'Z': return z;
				case 'I': return i;
				case 'J': return j;
				case 'F': return f;
				case 'D': return d;
				default: return l;
			}
		}
	}

	public static unsafe class JNIEnv
	{
		static object[] Raw(string sig, JValue* args)
		{
			return JavaVM.Parameters(sig).Select((descriptor, n) => args[n].Get(descriptor)).ToArray();
		}

		// Virtual and nonvirtual calls are one: no managed class overrides a Java-side method.
		static object Call(IntPtr jobject, IntPtr jmethod, JValue* args)
		{
			var (name, sig) = JavaVM.Member(jmethod);
			return JavaVM.CallRaw(jobject, name, sig, Raw(sig, args));
		}

		static object Call(IntPtr jobject, IntPtr jmethod, JValue[] args)
		{
			fixed (JValue* p = args)
				return Call(jobject, jmethod, p);
		}

		static object CallStatic(IntPtr jclass, IntPtr jmethod, JValue* args)
		{
			var (name, sig) = JavaVM.Member(jmethod);
			return JavaVM.CallStatic(jclass, name, sig, Raw(sig, args));
		}

		static object CallStatic(IntPtr jclass, IntPtr jmethod, JValue[] args)
		{
			fixed (JValue* p = args)
				return CallStatic(jclass, jmethod, p);
		}

		/// <summary>
		/// Any name gives a class handle here, with a null Type when no class of this assembly
		/// carries that [JavaClass] name, whereas Xamarin.Android throws a Java exception for a
		/// class it cannot find.
		/// </summary>
		public static IntPtr FindClass(string classname) { return JavaVM.FindClass(classname); }

		public static IntPtr FindClass(string className, ref IntPtr cachedJniClassHandle)
		{
			if (cachedJniClassHandle == IntPtr.Zero)
				cachedJniClassHandle = JavaVM.FindClass(className);
			return cachedJniClassHandle;
		}

		/// <summary>
		/// The class handle is ignored and an ID is made for any name and signature, so a member
		/// that does not exist fails only when it is called or read (MissingMemberException or
		/// MissingMethodException from JavaVM), whereas Xamarin.Android throws NoSuchMethodError or
		/// NoSuchFieldError at lookup.
		/// </summary>
		public static IntPtr GetMethodID(IntPtr kls, string name, string signature) { return JavaVM.Id(name, signature); }
		public static IntPtr GetStaticMethodID(IntPtr kls, string name, string signature) { return JavaVM.Id(name, signature); }
		public static IntPtr GetFieldID(IntPtr kls, string name, string signature) { return JavaVM.Id(name, signature); }
		public static IntPtr GetStaticFieldID(IntPtr kls, string name, string signature) { return JavaVM.Id(name, signature); }

		// Creating an instance of a bound class: the handle is reserved first, SetHandle binds the managed peer,
		// FinishCreateInstance runs the Java-side constructor.
		public static IntPtr StartCreateInstance(IntPtr jclass, IntPtr constructorId, JValue* constructorParameters) { return JavaVM.Reserve(JavaVM.Class(jclass).Type); }
		public static IntPtr StartCreateInstance(IntPtr jclass, IntPtr constructorId, params JValue[] constructorParameters) { return JavaVM.Reserve(JavaVM.Class(jclass).Type); }
		public static IntPtr StartCreateInstance(Type type, string jniCtorSignature, JValue* constructorParameters) { return JavaVM.Reserve(JavaVM.JavaTypeOf(type)); }
		public static IntPtr StartCreateInstance(Type type, string jniCtorSignature, params JValue[] constructorParameters) { return JavaVM.Reserve(JavaVM.JavaTypeOf(type)); }
		public static IntPtr StartCreateInstance(string jniClassName, string jniCtorSignature, params JValue[] constructorParameters) { return JavaVM.Reserve(JavaVM.Class(FindClass(jniClassName)).Type); }

		public static void FinishCreateInstance(IntPtr instance, IntPtr jclass, IntPtr constructorId, JValue* constructorParameters) { JavaVM.Finish(instance, JavaVM.Member(constructorId).Sig, Raw(JavaVM.Member(constructorId).Sig, constructorParameters)); }
		public static void FinishCreateInstance(IntPtr instance, IntPtr jclass, IntPtr constructorId, params JValue[] constructorParameters)
		{
			fixed (JValue* p = constructorParameters)
				FinishCreateInstance(instance, jclass, constructorId, p);
		}
		public static void FinishCreateInstance(IntPtr instance, string jniCtorSignature, JValue* constructorParameters) { JavaVM.Finish(instance, jniCtorSignature, Raw(jniCtorSignature, constructorParameters)); }
		public static void FinishCreateInstance(IntPtr instance, string jniCtorSignature, params JValue[] constructorParameters)
		{
			fixed (JValue* p = constructorParameters)
				FinishCreateInstance(instance, jniCtorSignature, p);
		}

		public static IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) { return (IntPtr)Call(jobject, jmethod, parms); }
		public static IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms) { return (IntPtr)Call(jobject, jmethod, parms); }
		public static IntPtr CallNonvirtualObjectMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) { return (IntPtr)Call(jobject, jmethod, parms); }
		public static IntPtr CallNonvirtualObjectMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) { return (IntPtr)Call(jobject, jmethod, parms); }
		public static void CallVoidMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) { Call(jobject, jmethod, parms); }
		public static void CallVoidMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms) { Call(jobject, jmethod, parms); }
		public static void CallNonvirtualVoidMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) { Call(jobject, jmethod, parms); }
		public static void CallNonvirtualVoidMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) { Call(jobject, jmethod, parms); }
		public static int CallIntMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) { return (int)Call(jobject, jmethod, parms); }
		public static int CallIntMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms) { return (int)Call(jobject, jmethod, parms); }
		public static int CallNonvirtualIntMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) { return (int)Call(jobject, jmethod, parms); }
		public static int CallNonvirtualIntMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) { return (int)Call(jobject, jmethod, parms); }
		public static bool CallBooleanMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) { return (bool)Call(jobject, jmethod, parms); }
		public static bool CallBooleanMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms) { return (bool)Call(jobject, jmethod, parms); }
		public static bool CallNonvirtualBooleanMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) { return (bool)Call(jobject, jmethod, parms); }
		public static bool CallNonvirtualBooleanMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) { return (bool)Call(jobject, jmethod, parms); }
		public static long CallLongMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) { return (long)Call(jobject, jmethod, parms); }
		public static long CallNonvirtualLongMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) { return (long)Call(jobject, jmethod, parms); }
		public static IntPtr CallStaticObjectMethod(IntPtr jclass, IntPtr jmethod, JValue* parms) { return (IntPtr)CallStatic(jclass, jmethod, parms); }
		public static IntPtr CallStaticObjectMethod(IntPtr jclass, IntPtr jmethod, params JValue[] parms) { return (IntPtr)CallStatic(jclass, jmethod, parms); }
		public static void CallStaticVoidMethod(IntPtr jclass, IntPtr jmethod, JValue* parms) { CallStatic(jclass, jmethod, parms); }
		public static char CallStaticCharMethod(IntPtr jclass, IntPtr jmethod, params JValue[] parms) { return (char)CallStatic(jclass, jmethod, parms); }

		public static IntPtr GetObjectField(IntPtr jobject, IntPtr jfieldID) { return (IntPtr)JavaVM.Field(JavaVM.Target(jobject), JavaVM.Target(jobject).GetType(), jfieldID, new object[0]); }
		public static int GetIntField(IntPtr jobject, IntPtr jfieldID) { return (int)JavaVM.Field(JavaVM.Target(jobject), JavaVM.Target(jobject).GetType(), jfieldID, new object[0]); }
		public static void SetField(IntPtr jobject, IntPtr jfieldID, IntPtr val) { JavaVM.Field(JavaVM.Target(jobject), JavaVM.Target(jobject).GetType(), jfieldID, new object[] { val }); }
		public static void SetField(IntPtr jobject, IntPtr jfieldID, int val) { JavaVM.Field(JavaVM.Target(jobject), JavaVM.Target(jobject).GetType(), jfieldID, new object[] { val }); }
		public static bool GetStaticBooleanField(IntPtr jclass, IntPtr jfieldID) { return (bool)JavaVM.Field(null, JavaVM.Class(jclass).Type, jfieldID, new object[0]); }
		public static int GetStaticIntField(IntPtr jclass, IntPtr jfieldID) { return (int)JavaVM.Field(null, JavaVM.Class(jclass).Type, jfieldID, new object[0]); }
		public static long GetStaticLongField(IntPtr jclass, IntPtr jfieldID) { return (long)JavaVM.Field(null, JavaVM.Class(jclass).Type, jfieldID, new object[0]); }
		public static void SetStaticField(IntPtr jclass, IntPtr jfieldID, bool val) { JavaVM.Field(null, JavaVM.Class(jclass).Type, jfieldID, new object[] { val }); }
		public static void SetStaticField(IntPtr jclass, IntPtr jfieldID, int val) { JavaVM.Field(null, JavaVM.Class(jclass).Type, jfieldID, new object[] { val }); }
		public static void SetStaticField(IntPtr jclass, IntPtr jfieldID, long val) { JavaVM.Field(null, JavaVM.Class(jclass).Type, jfieldID, new object[] { val }); }

		public static IntPtr ToLocalJniHandle(IJavaObject value) { return JavaVM.Register(value); }
		public static IntPtr NewString(string text) { return JavaVM.Register(text); }

		/// <summary>
		/// The ownership flag is ignored, so no reference is released, whereas Xamarin.Android
		/// deletes the local reference when given TransferLocalRef.
		/// </summary>
		public static string GetString(IntPtr value, JniHandleOwnership transfer)
		{
			return JavaVM.Target(value)?.ToString();
		}

		// Every object keeps one handle for its life, so local and global references are that handle.
		public static IntPtr NewGlobalRef(IntPtr jobject) { return jobject; }
		public static void DeleteGlobalRef(IntPtr jobject) { }
		public static void DeleteLocalRef(IntPtr jobject) { }

		public static IntPtr GetObjectClass(IntPtr jobject) { return FindClass(GetClassNameFromInstance(jobject)); }

		public static string GetClassNameFromInstance(IntPtr jobject)
		{
			var o = JavaVM.Target(jobject);
			return JavaVM.ClassNames(o).FirstOrDefault() ?? o.GetType().FullName.Replace('.', '/');
		}

		public static bool IsInstanceOf(IntPtr jobject, IntPtr jclass)
		{
			var o = JavaVM.Target(jobject);
			var cls = JavaVM.Class(jclass);
			return cls.Type != null && cls.Type.IsInstanceOfType(o) || cls.Name == "java/lang/Object" || JavaVM.ClassNames(o).Contains(cls.Name);
		}

		// Java arrays are copies: a new array on the way in, copied back element by element.
		public static IntPtr NewArray<T>(T[] array) { return array == null ? IntPtr.Zero : JavaVM.Register(array.Clone()); }
		public static void CopyArray<T>(IntPtr src, T[] dest) { Array.Copy((Array)JavaVM.Target(src), dest, dest.Length); }
		public static void CopyArray<T>(T[] src, IntPtr dest) { Array.Copy(src, (Array)JavaVM.Target(dest), src.Length); }

		/// <summary>
		/// element_type and transfer are ignored: the result is a copy of the stored array with its
		/// own element type, whereas Xamarin.Android builds an array of element_type.
		/// </summary>
		public static Array GetArray(IntPtr array_ptr, JniHandleOwnership transfer, Type element_type)
		{
			return (Array)((Array)JavaVM.Target(array_ptr))?.Clone();
		}
	}
}
