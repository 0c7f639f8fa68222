// Stand-in for Android.Graphics' bitmap drawing (Bitmap, Canvas, Paint, filters): sizes and settings are kept, nothing is drawn.
namespace Android.Graphics
{
	public sealed class Bitmap : Java.Lang.Object
	{
		Bitmap(int width, int height)
		{
			Width = width;
			Height = height;
		}

		public int Width { get; }
		public int Height { get; }

		public static Bitmap CreateBitmap(int width, int height, Config config) { return new Bitmap(width, height); }

		// The alpha mask keeps the size; no offset is needed as nothing is blurred.
		public Bitmap ExtractAlpha(Paint paint, int[] offsetXY)
		{
			offsetXY[0] = offsetXY[1] = 0;
			return new Bitmap(Width, Height);
		}

		public void Recycle() { }

		public sealed class Config : Java.Lang.Object
		{
			Config() { }

			public static Config Argb8888 { get; } = new Config();
		}
	}

	public class Canvas : Java.Lang.Object
	{
		public Canvas(Bitmap bitmap) { }

		public void DrawColor(Color color, PorterDuff.Mode mode) { }

		public void DrawBitmap(Bitmap bitmap, float left, float top, Paint paint) { }
	}

	public class Paint : Java.Lang.Object
	{
		MaskFilter maskFilter;

		public Color Color { get; set; }

		public MaskFilter SetMaskFilter(MaskFilter maskfilter)
		{
			maskFilter = maskfilter;
			return maskfilter;
		}
	}

	public class MaskFilter : Java.Lang.Object
	{
	}

	public class BlurMaskFilter : MaskFilter
	{
		public BlurMaskFilter(float radius, Blur style) { }

		public enum Blur
		{
			Normal = 0
		}
	}

	public class PorterDuff : Java.Lang.Object
	{
		public enum Mode
		{
			Clear = 0
		}
	}
}
