// Stand-in for Android.Graphics.Drawables: drawables that remember what they were given and draw nothing.
namespace Android.Graphics.Drawables
{
	public abstract class Drawable : Java.Lang.Object
	{
		public int Alpha { get; set; } = 255;
	}

	public class ColorDrawable : Drawable
	{
		public ColorDrawable(Color color) { Color = color; }

		public Color Color { get; }
	}

	public class GradientDrawable : Drawable
	{
		internal Color Color;
		internal Color StrokeColor;
		internal int StrokeWidth;

		public void SetColor(int argb) { Color = new Color(argb); }

		public void SetStroke(int width, int color)
		{
			StrokeWidth = width;
			StrokeColor = new Color(color);
		}
	}
}
