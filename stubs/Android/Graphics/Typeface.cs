// Stand-in for Android.Graphics.Typeface: a font file from the app's assets.
using System.IO;
using Android.Content.Res;

namespace Android.Graphics
{
	public class Typeface : Java.Lang.Object
	{
		internal readonly string Path;

		Typeface(string path) { Path = path; }

		public static Typeface CreateFromAsset(AssetManager mgr, string path)
		{
			var file = mgr.Open(path);
			if (!File.Exists(file))
				throw new FileNotFoundException("Font asset not found " + path, file);
			return new Typeface(path);
		}
	}
}
