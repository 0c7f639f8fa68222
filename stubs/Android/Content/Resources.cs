// Stand-in for Android.Content.Res: the app's resources (colors from values/*.xml), its assets folder and the display metrics.
using Android.Content.Res;
using Android.Graphics;
using Android.Util;

namespace Android.Content.Res
{
	public class Resources : Java.Lang.Object
	{
		// One display for the run: xhdpi.
		public static Resources System { get; } = new Resources();

		public DisplayMetrics DisplayMetrics { get; } = new DisplayMetrics { Density = 2f };

		public Color GetColor(int id)
		{
			return ResourceTable.NamedColor(ResourceTable.Name(id) ?? id.ToString());
		}
	}

	public sealed class AssetManager : Java.Lang.Object
	{
		internal static readonly AssetManager Instance = new AssetManager();

		// The file of an asset in the app's Assets folder.
		internal string Open(string path)
		{
			return global::System.IO.Path.Combine(global::System.AppContext.BaseDirectory, "Assets", path);
		}
	}
}

namespace Android.Util
{
	public interface IAttributeSet : Android.Runtime.IJavaObject
	{
	}

	public class DisplayMetrics : Java.Lang.Object
	{
		public float Density { get; set; }
	}

	public enum ComplexUnitType
	{
		Dip = 1
	}

	public class TypedValue : Java.Lang.Object
	{
		public static float ApplyDimension(ComplexUnitType unit, float value, DisplayMetrics metrics)
		{
			return value * metrics.Density;
		}
	}
}
