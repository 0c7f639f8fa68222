// Stand-in for the Java VM behind JNI: one handle table for every Java object, and calls resolved to the Java side (plain C# classes marked [JavaClass]) or to managed peers through their [Register] connectors.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Android.Runtime
{
	// Marks a C# class or interface as the Java class of that name (e.g. "com/zennovia/betterpickers/timepicker/TimePickerBuilder").
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface, Inherited = false)]
	internal sealed class JavaClassAttribute : Attribute
	{
		public JavaClassAttribute(string name) { Name = name; }
		public string Name { get; }
	}

	// Marks the Java member of that name and JNI signature: a method, a constructor ("<init>") or a field.
	[AttributeUsage(AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Field)]
	internal sealed class JavaMemberAttribute : Attribute
	{
		public JavaMemberAttribute(string name, string signature) { Name = name; Signature = signature; }
		public string Name { get; }
		public string Signature { get; }
	}

	internal static class JavaVM
	{
		// A Java class as JNI sees it; Type is its Java-side C# class, null for classes that only managed code implements.
		internal sealed class JniClass
		{
			public string Name;
			public Type Type;
		}

		// Slot of an object being created: its Java-side instance comes with FinishCreateInstance; with no Type the managed peer is the object.
		sealed class Pending
		{
			public Type Type;
		}

		const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
		static readonly object gate = new object();
		static readonly List<object> objects = new List<object> { null };
		static readonly Dictionary<object, IntPtr> handles = new Dictionary<object, IntPtr>(ReferenceEqualityComparer.Instance);
		static readonly Dictionary<IntPtr, List<IJavaObject>> peers = new Dictionary<IntPtr, List<IJavaObject>>();
		static readonly Dictionary<string, IntPtr> classes = new Dictionary<string, IntPtr>();
		static readonly List<(string Name, string Sig)> ids = new List<(string, string)> { default };
		static readonly Dictionary<(Type, string, string), MemberInfo> members = new Dictionary<(Type, string, string), MemberInfo>();
		static readonly Dictionary<(Type, string, string), Delegate> connectors = new Dictionary<(Type, string, string), Delegate>();
		static readonly Dictionary<string, Type> bound = new Dictionary<string, Type>();
		static Dictionary<string, Type> javaSide;

		// The handle of an object, registering it on first use; a managed object without a Java-side instance becomes its own peer.
		internal static IntPtr Register(object o)
		{
			if (o == null)
				return IntPtr.Zero;
			if (o is IJavaObject j && j.Handle != IntPtr.Zero)
				return j.Handle;
			lock (gate)
			{
				if (!handles.TryGetValue(o, out var h))
					h = Add(o);
				return h;
			}
		}

		static IntPtr Add(object o)
		{
			var h = new IntPtr(objects.Count);
			objects.Add(o);
			handles[o] = h;
			(o as Java.Lang.Object)?.Assign(h);
			return h;
		}

		internal static object Target(IntPtr handle)
		{
			lock (gate)
				return handle == IntPtr.Zero ? null : objects[(int)handle];
		}

		// Called by SetHandle: the managed object becomes a peer of the Java-side object at that handle (the first one
		// is the one Java calls back), or the object itself.
		internal static void Bind(IntPtr handle, IJavaObject peer)
		{
			lock (gate)
			{
				var current = objects[(int)handle];
				if (current is Pending p && p.Type == null)
				{
					objects[(int)handle] = peer;
					handles[peer] = handle;
				}
				else if (!ReferenceEquals(current, peer))
				{
					if (!peers.TryGetValue(handle, out var list))
						peers[handle] = list = new List<IJavaObject>();
					list.Add(peer);
				}
			}
		}

		static bool IsJavaSide(object o)
		{
			return o != null && o.GetType().IsDefined(typeof(JavaClassAttribute), true);
		}

		// Java.Lang.Object.GetObject: the same managed peer for the same handle, or a new wrapper of the best bound type.
		internal static object GetObject(IntPtr handle, Type type)
		{
			if (handle == IntPtr.Zero)
				return null;
			object o;
			lock (gate)
			{
				var peer = peers.TryGetValue(handle, out var list) ? list.Find(type.IsInstanceOfType) : null;
				if (peer != null)
					return peer;
				o = objects[(int)handle];
			}
			if (o is string s)
				return new Java.Lang.String(s);
			if (!IsJavaSide(o))
				return o;
			var wrapper = Wrapper(o.GetType(), type);
			return Activator.CreateInstance(wrapper, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new object[] { handle, JniHandleOwnership.DoNotTransfer }, null);
		}

		// A Java value as the managed type expects it (list elements and the like).
		internal static object ToManaged(object javaValue, Type type)
		{
			return type.IsInstanceOfType(javaValue) || javaValue == null ? javaValue : GetObject(Register(javaValue), type);
		}

		static Type Wrapper(Type javaType, Type wanted)
		{
			for (var t = javaType; t != null; t = t.BaseType)
			{
				var name = t.GetCustomAttribute<JavaClassAttribute>(false)?.Name;
				var managed = name == null ? null : Bound(name);
				if (managed != null && wanted.IsAssignableFrom(managed))
					return Concrete(managed);
			}
			return Concrete(wanted);
		}

		// Interfaces and abstract classes are wrapped by their invoker, as the generated bindings name it.
		static Type Concrete(Type t)
		{
			if (t.IsInterface)
				return t.Assembly.GetType(t.GetCustomAttribute<RegisterAttribute>().Connector.Replace('/', '+'), true);
			return t.IsAbstract ? t.Assembly.GetType(t.FullName + "Invoker", true) : t;
		}

		// The bound managed type of a Java class name, from the assemblies that bind Java classes.
		static Type Bound(string name)
		{
			lock (gate)
			{
				if (bound.TryGetValue(name, out var known))
					return known;
				var mono = typeof(JavaVM).Assembly.GetName().Name;
				var found = AppDomain.CurrentDomain.GetAssemblies()
					.Where(a => a == typeof(JavaVM).Assembly || a.GetReferencedAssemblies().Any(r => r.Name == mono))
					.SelectMany(a => a.GetTypes())
					.Where(t => t.GetCustomAttribute<RegisterAttribute>(false)?.Name == name && !t.Name.EndsWith("Invoker"))
					.FirstOrDefault();
				if (found != null)
					bound[name] = found;
				return found;
			}
		}

		internal static IntPtr FindClass(string name)
		{
			lock (gate)
			{
				if (javaSide == null)
					javaSide = typeof(JavaVM).Assembly.GetTypes()
						.Where(t => t.IsDefined(typeof(JavaClassAttribute), false))
						.ToDictionary(t => t.GetCustomAttribute<JavaClassAttribute>().Name);
				if (!classes.TryGetValue(name, out var h))
				{
					javaSide.TryGetValue(name, out var type);
					classes[name] = h = Add(new JniClass { Name = name, Type = type });
				}
				return h;
			}
		}

		internal static JniClass Class(IntPtr handle)
		{
			return (JniClass)Target(handle);
		}

		// Java class names an object answers to: those of its Java-side or bound classes and interfaces, most derived first.
		internal static IEnumerable<string> ClassNames(object o)
		{
			for (var t = o.GetType(); t != null; t = t.BaseType)
			{
				var name = t.GetCustomAttribute<JavaClassAttribute>(false)?.Name ?? t.GetCustomAttribute<RegisterAttribute>(false)?.Name;
				if (name != null)
					yield return name;
			}
			foreach (var i in o.GetType().GetInterfaces())
			{
				var name = i.GetCustomAttribute<JavaClassAttribute>(false)?.Name ?? i.GetCustomAttribute<RegisterAttribute>(false)?.Name;
				if (name != null)
					yield return name;
			}
		}

		internal static IntPtr Id(string name, string sig)
		{
			lock (gate)
			{
				var i = ids.IndexOf((name, sig));
				if (i < 0)
				{
					i = ids.Count;
					ids.Add((name, sig));
				}
				return new IntPtr(i);
			}
		}

		internal static (string Name, string Sig) Member(IntPtr id)
		{
			lock (gate)
				return ids[(int)id];
		}

		// JNI type descriptors of a signature's parameters ("(ILjava/lang/String;[I)V" gives I, Ljava/lang/String;, [I).
		internal static List<string> Parameters(string sig)
		{
			var list = new List<string>();
			for (var i = 1; sig[i] != ')';)
			{
				var start = i;
				while (sig[i] == '[')
					i++;
				i = sig[i] == 'L' ? sig.IndexOf(';', i) + 1 : i + 1;
				list.Add(sig.Substring(start, i - start));
			}
			return list;
		}

		internal static string Return(string sig)
		{
			return sig.Substring(sig.IndexOf(')') + 1);
		}

		static bool IsReference(string descriptor)
		{
			return descriptor[0] == 'L' || descriptor[0] == '[';
		}

		// A value crossing JNI: references travel as handles, primitives as they are.
		static object ToRaw(string descriptor, object value)
		{
			return IsReference(descriptor) ? Register(value) : value;
		}

		static object FromRaw(string descriptor, object raw)
		{
			return IsReference(descriptor) ? Target((IntPtr)raw) : raw;
		}

		// The Java-side member of that name and signature on the class or its bases.
		static MemberInfo JavaMember(Type type, string name, string sig)
		{
			lock (gate)
			{
				if (members.TryGetValue((type, name, sig), out var known))
					return known;
				for (var t = type; t != null && known == null; t = t.BaseType)
					known = t.GetMembers(All).FirstOrDefault(m => m.GetCustomAttribute<JavaMemberAttribute>() is JavaMemberAttribute a && a.Name == name && a.Signature == sig);
				if (known == null)
					throw new MissingMemberException("java.lang.NoSuchMethodError: " + type.Name + "." + name + sig);
				return members[(type, name, sig)] = known;
			}
		}

		// Runs a Java-side method or constructor with raw JNI arguments and gives its raw result (the new object for a constructor).
		static object RunJava(object target, Type type, string name, string sig, object[] raw)
		{
			var member = (MethodBase)JavaMember(type, name, sig);
			var descriptors = Parameters(sig);
			var args = raw.Select((r, i) => FromRaw(descriptors[i], r)).ToArray();
			if (member is ConstructorInfo ctor)
				return ctor.Invoke(BindingFlags.DoNotWrapExceptions, null, args, null);
			return ToRaw(Return(sig), member.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null));
		}

		// Reads a Java-side field, or writes it when a raw value is given.
		internal static object Field(object target, Type type, IntPtr id, object[] raw)
		{
			var (name, sig) = Member(id);
			var field = (FieldInfo)JavaMember(type, name, sig);
			if (raw.Length == 0)
				return ToRaw(sig, field.GetValue(target));
			field.SetValue(target, FromRaw(sig, raw[0]));
			return null;
		}

		// A call on a Java object by handle: the Java side runs it, or, on a managed object, the n_* method of its [Register] connector.
		internal static object CallRaw(IntPtr handle, string name, string sig, object[] raw)
		{
			var o = Target(handle);
			if (IsJavaSide(o))
				return RunJava(o, o.GetType(), name, sig, raw);
			var connector = Connector(o.GetType(), name, sig);
			var args = new object[raw.Length + 2];
			args[0] = IntPtr.Zero;
			args[1] = handle;
			raw.CopyTo(args, 2);
			return connector.Method.Invoke(connector.Target, BindingFlags.DoNotWrapExceptions, null, args, null);
		}

		internal static object CallStatic(IntPtr cls, string name, string sig, object[] raw)
		{
			return RunJava(null, Class(cls).Type, name, sig, raw);
		}

		// The Java side calls a method of any Java object (its own or a managed handler) with Java values.
		internal static object Call(object target, string name, string sig, params object[] args)
		{
			var descriptors = Parameters(sig);
			var raw = args.Select((a, i) => ToRaw(descriptors[i], a)).ToArray();
			return FromRaw(Return(sig), CallRaw(Register(target), name, sig, raw));
		}

		// StartCreateInstance: a slot for an object whose Java-side class (if any) is built by FinishCreateInstance.
		internal static IntPtr Reserve(Type javaType)
		{
			lock (gate)
			{
				var h = new IntPtr(objects.Count);
				objects.Add(new Pending { Type = javaType });
				return h;
			}
		}

		internal static void Finish(IntPtr handle, string sig, object[] raw)
		{
			if (!(Target(handle) is Pending p) || p.Type == null)
				return;
			var o = RunJava(null, p.Type, "<init>", sig, raw);
			lock (gate)
			{
				objects[(int)handle] = o;
				handles[o] = handle;
				(o as Java.Lang.Object)?.Assign(handle);
			}
		}

		// The Java-side class a managed type stands on: its own or its nearest bound base's, null for purely managed classes.
		internal static Type JavaTypeOf(Type managed)
		{
			for (var t = managed; t != null; t = t.BaseType)
			{
				var name = t.GetCustomAttribute<RegisterAttribute>(false)?.Name;
				if (name != null && Class(FindClass(name)).Type is Type javaType)
					return javaType;
			}
			return null;
		}

		static MethodInfo Registered(Type type, string name, string sig)
		{
			foreach (var t in new[] { type }.Concat(type.GetInterfaces()))
				for (var c = t; c != null; c = c.BaseType)
					foreach (var m in c.GetMethods(All))
						if (m.GetCustomAttribute<RegisterAttribute>() is RegisterAttribute a && a.Name == name && a.Signature == sig && !string.IsNullOrEmpty(a.Connector))
							return m;
			return null;
		}

		// The n_* delegate that the [Register] connector ("GetXHandler" or "GetXHandler:Type, Assembly") hands out.
		static Delegate Connector(Type type, string name, string sig)
		{
			lock (gate)
			{
				if (connectors.TryGetValue((type, name, sig), out var known))
					return known;
				var method = Registered(type, name, sig) ?? throw new MissingMethodException("java.lang.AbstractMethodError: " + type.FullName + "." + name + sig);
				var parts = method.GetCustomAttribute<RegisterAttribute>().Connector.Split(':');
				var owner = parts.Length > 1 ? Type.GetType(parts[1].Replace('/', '+'), true) : method.DeclaringType;
				var getter = owner.GetMethod(parts[0], BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static);
				return connectors[(type, name, sig)] = (Delegate)getter.Invoke(null, null);
			}
		}
	}
}
