// Stand-in for java.io.File: a path on the machine's file system.
using System.IO;
using Android.Runtime;

namespace Java.IO
{
	[Register("java/io/File", DoNotGenerateAcw = true)]
	public class File : Java.Lang.Object
	{
		public File(string path) { AbsolutePath = Path.GetFullPath(path); }

		public string AbsolutePath { get; }
	}
}
