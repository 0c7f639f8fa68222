// Stand-in for the platform's resource table: ids come from the app's Resource class (found by reflection), files from <AppBaseDir>/Resources.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Graphics;
using Android.Graphics.Drawables;

namespace Android.Content.Res
{
	internal static class ResourceTable
	{
		internal static readonly XNamespace AndroidNs = "http://schemas.android.com/apk/res/android";

		// kind ("layout", "id", "drawable", ...) → name → value, and value → name.
		static Dictionary<string, Dictionary<string, int>> values;
		static Dictionary<int, string> names;
		static Dictionary<string, Color> colors;

		static void Load()
		{
			if (values != null)
				return;
			var app = AppDomain.CurrentDomain.GetAssemblies()
				.Where(a => a != typeof(ResourceTable).Assembly && a.GetReferencedAssemblies().Any(r => r.Name == "Mono.Android"))
				.SelectMany(Types)
				.FirstOrDefault(t => t.Name == "Resource" && t.GetNestedType("Layout") != null);
			if (app == null)
				throw new InvalidOperationException("No app Resource class (with a nested Layout class) is loaded.");
			var table = new Dictionary<string, Dictionary<string, int>>(StringComparer.OrdinalIgnoreCase);
			var reverse = new Dictionary<int, string>();
			foreach (var kind in app.GetNestedTypes())
			{
				var map = table[kind.Name] = new Dictionary<string, int>();
				foreach (var field in kind.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.FieldType == typeof(int)))
				{
					var value = (int)field.GetValue(null);
					map[field.Name] = value;
					reverse[value] = field.Name;
				}
			}
			names = reverse;
			values = table;
		}

		static IEnumerable<Type> Types(Assembly assembly)
		{
			try { return assembly.GetTypes(); }
			catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null); }
		}

		// The value of a resource name of a kind, 0 when there is none.
		internal static int Value(string kind, string name)
		{
			Load();
			return values.TryGetValue(kind, out var map) && map.TryGetValue(name, out var value) ? value : 0;
		}

		internal static string Name(int value)
		{
			Load();
			return names.TryGetValue(value, out var name) ? name : null;
		}

		// "@+id/x", "@drawable/x" → the value.
		internal static int Reference(string reference)
		{
			var slash = reference.IndexOf('/');
			var kind = reference.Substring(0, slash).TrimStart('@', '+');
			return Value(kind, reference.Substring(slash + 1));
		}

		internal static string Path(string folder, string name)
		{
			return System.IO.Path.Combine(AppContext.BaseDirectory, "Resources", folder, name + ".xml");
		}

		// The root element of a resource file (layout, menu, drawable) by its id.
		internal static XElement Xml(string folder, int id)
		{
			var name = Name(id);
			var path = name == null ? null : Path(folder, name);
			if (path == null || !File.Exists(path))
				throw new FileNotFoundException("Resource ID #0x" + id.ToString("x") + " is not a " + folder + " resource", path);
			return XDocument.Load(path, LoadOptions.SetLineInfo).Root;
		}

		// "#AARRGGBB".
		internal static Color Color(string value)
		{
			// Only the eight-digit form reads right. "#FF0000" parses to 0x00FF0000, whose alpha
			// is 0, so it is transparent here. Android also reads #RGB, #ARGB and #RRGGBB and
			// makes a six-digit color opaque.
			return new Color(unchecked((int)uint.Parse(value.TrimStart('#'), NumberStyles.HexNumber)));
		}

		internal static Color NamedColor(string name)
		{
			if (colors == null)
			{
				var all = new Dictionary<string, Color>();
				var folder = System.IO.Path.Combine(AppContext.BaseDirectory, "Resources", "values");
				if (Directory.Exists(folder))
					foreach (var file in Directory.GetFiles(folder, "*.xml"))
						foreach (var color in XDocument.Load(file).Root.Elements("color"))
							all[(string)color.Attribute("name")] = Color(color.Value.Trim());
				colors = all;
			}
			if (!colors.TryGetValue(name, out var result))
				throw new KeyNotFoundException("Color resource " + name + " not found");
			return result;
		}

		// A drawable by reference ("@drawable/x") or by id: <shape> is a GradientDrawable, <color> a ColorDrawable.
		internal static Drawable Drawable(string value)
		{
			return Drawable(Reference(value));
		}

		internal static Drawable Drawable(int id)
		{
			var root = Xml("drawable", id);
			// A <shape> gives a plain GradientDrawable with none of its children read. Any other
			// root is taken as a <color> and needs android:color.
			return root.Name.LocalName == "shape" ? new GradientDrawable() : new ColorDrawable(Color((string)root.Attribute(AndroidNs + "color")));
		}
	}
}
