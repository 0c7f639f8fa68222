// Stand-in for Android.Views.LayoutInflater and MenuInflater: view trees and menus built from the app's Resources/layout and Resources/menu files.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using Android.Content;
using Android.Content.Res;
using Android.Util;

namespace Android.Views
{
	/// <summary>
	/// Only the layout's view classes are created: every element name is taken as a class, whereas
	/// Android's inflater also handles the include, merge and fragment tags specially.
	/// </summary>
	public class LayoutInflater : Java.Lang.Object
	{
		static readonly Dictionary<string, Type> types = new Dictionary<string, Type>();
		readonly Context context;

		internal LayoutInflater(Context context) { this.context = context; }

		public View Inflate(int resource, ViewGroup root)
		{
			return Inflate(resource, root, root != null);
		}

		/// <summary>
		/// The root is used only when attaching; Android's inflater also takes the root's layout
		/// parameters for the view when attachToRoot is false.
		/// </summary>
		public View Inflate(int resource, ViewGroup root, bool attachToRoot)
		{
			var view = Create(ResourceTable.Xml("layout", resource));
			if (root == null || !attachToRoot)
				return view;
			root.AddView(view);
			return root;
		}

		View Create(XElement element)
		{
			var type = ViewType(element);
			View view;
			try
			{
				view = (View)Activator.CreateInstance(type, context, new AttributeSet());
			}
			catch (System.Reflection.TargetInvocationException e)
			{
				throw new InflateException(Where(element) + "Error inflating class " + element.Name.LocalName, e.InnerException);
			}
			view.Apply(name => (string)element.Attribute(ResourceTable.AndroidNs + name));
			foreach (var child in element.Elements())
			{
				if (!(view is ViewGroup group))
					throw new InflateException(Where(element) + element.Name.LocalName + " cannot have children");
				group.AddView(Create(child));
			}
			return view;
		}

		// "TextView" is Android.Widget.TextView (or Android.Views.View); "android.support.v4.view.ViewPager" is Android.Support.V4.View.ViewPager.
		static Type ViewType(XElement element)
		{
			var name = element.Name.LocalName;
			lock (types)
			{
				if (types.TryGetValue(name, out var cached))
					return cached;
				var candidates = name.Contains(".")
					? new[] { string.Join(".", name.Split('.').Select(s => char.ToUpperInvariant(s[0]) + s.Substring(1))) }
					: new[] { "Android.Widget." + name, "Android.Views." + name };
				var type = candidates.Select(c => typeof(View).Assembly.GetType(c)).FirstOrDefault(t => t != null);
				if (type == null)
					throw new InflateException(Where(element) + "Error inflating class " + name);
				return types[name] = type;
			}
		}

		static string Where(XElement element)
		{
			var line = (IXmlLineInfo)element;
			return "Binary XML file " + element.Document?.BaseUri + " line #" + line.LineNumber + ": ";
		}

		// What a view's constructor receives for its layout attributes; the stand-in applies them through View.Apply.
		sealed class AttributeSet : Java.Lang.Object, IAttributeSet
		{
		}
	}

	public class MenuInflater : Java.Lang.Object
	{
		internal MenuInflater() { }

		/// <summary>
		/// Only top-level item elements and their id and title are read; Android's MenuInflater
		/// also reads group elements, submenus and attributes such as icon.
		/// </summary>
		public void Inflate(int menuRes, IMenu menu)
		{
			foreach (var item in ResourceTable.Xml("menu", menuRes).Elements("item"))
				((Menu)menu).Items.Add(new MenuItem(ResourceTable.Reference((string)item.Attribute(ResourceTable.AndroidNs + "id")), (string)item.Attribute(ResourceTable.AndroidNs + "title")));
		}
	}

	public interface IMenu : Android.Runtime.IJavaObject
	{
	}

	public interface IMenuItem : Android.Runtime.IJavaObject
	{
		int ItemId { get; }
	}

	internal sealed class Menu : Java.Lang.Object, IMenu
	{
		internal readonly List<MenuItem> Items = new List<MenuItem>();
	}

	internal sealed class MenuItem : Java.Lang.Object, IMenuItem
	{
		internal MenuItem(int itemId, string title)
		{
			ItemId = itemId;
			Title = title;
		}

		public int ItemId { get; }

		internal string Title { get; }
	}
}

namespace Android.Views.InputMethods
{
	public sealed class InputMethodManager : Java.Lang.Object
	{
		internal static readonly InputMethodManager Instance = new InputMethodManager();

		InputMethodManager() { }

		// The device has no soft keyboard, so there is nothing to hide.
		public bool HideSoftInputFromWindow(Android.OS.IBinder windowToken, HideSoftInputFlags flags) { return false; }
	}

	public enum HideSoftInputFlags
	{
		None = 0
	}

	public enum ImeAction
	{
		Done = 6
	}
}
