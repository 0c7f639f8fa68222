// Stand-in for Android.Content.Context: the services every context hands out (resources, assets, preferences, files, content, other apps).
using System;
using System.IO;
using Android.App;
using Android.Content.PM;
using Android.Content.Res;
using Android.Runtime;
using Android.Views;
using Android.Views.InputMethods;

namespace Android.Content
{
	public abstract class Context : Java.Lang.Object
	{
		public const string InputMethodService = "input_method";
		public const string LayoutInflaterService = "layout_inflater";

		protected Context() { }

		protected Context(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

		public virtual Resources Resources { get { return Resources.System; } }

		public virtual AssetManager Assets { get { return AssetManager.Instance; } }

		public virtual ContentResolver ContentResolver { get { return ContentResolver.Instance; } }

		public virtual PackageManager PackageManager { get { return PackageManager.Instance; } }

		// The app's private files, in the run's temporary folder.
		public virtual Java.IO.File FilesDir
		{
			get
			{
				var path = Path.Combine(ActivityThread.DataDir, "files");
				Directory.CreateDirectory(path);
				return new Java.IO.File(path);
			}
		}

		public virtual Java.Lang.Object GetSystemService(string name)
		{
			// Only the layout inflater and input method services exist here. Any other name gives
			// null, where Android returns the named service.
			switch (name)
			{
				case LayoutInflaterService:
					return new LayoutInflater(this);
				case InputMethodService:
					return InputMethodManager.Instance;
				default:
					return null;
			}
		}

		public virtual ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode)
		{
			return SharedPreferences.Get(name);
		}

		public virtual void StartActivity(Intent intent)
		{
			ActivityThread.StartActivity(intent);
		}
	}

	public enum FileCreationMode
	{
		Private = 0
	}
}
