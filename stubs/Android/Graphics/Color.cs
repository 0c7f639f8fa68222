// Stand-in for Android.Graphics.Color: an ARGB value.
namespace Android.Graphics
{
	public struct Color
	{
		readonly int argb;

		public Color(int argb) { this.argb = argb; }

		public byte A { get { return (byte)(argb >> 24); } }

		public static Color Black { get { return new Color(unchecked((int)0xFF000000)); } }
		public static Color White { get { return new Color(unchecked((int)0xFFFFFFFF)); } }

		public static Color Rgb(int red, int green, int blue)
		{
			return new Color(unchecked((int)0xFF000000) | (red & 0xFF) << 16 | (green & 0xFF) << 8 | blue & 0xFF);
		}

		public int ToArgb() { return argb; }

		public static implicit operator int(Color color) { return color.argb; }

		public override string ToString() { return "#" + argb.ToString("X8"); }
	}
}
