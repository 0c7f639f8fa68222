// Stand-in for AndroidHUD: the progress HUD is printed when shown and remembered until dismissed.
using System;
using Android.Content;

namespace AndroidHUD
{
	public class AndHUD
	{
		public static AndHUD Shared { get; } = new AndHUD();

		// The status shown, null when no HUD is.
		internal static string Showing;

		public void Show(Context context, string status = null, int progress = -1, MaskType maskType = MaskType.Black, TimeSpan? timeout = null)
		{
			Showing = status + (progress >= 0 ? " " + progress + "%" : "");
			Console.WriteLine("progress: " + Showing);
		}

		public void Dismiss(Context context = null)
		{
			Showing = null;
		}
	}

	public enum MaskType
	{
		Black = 3
	}
}
