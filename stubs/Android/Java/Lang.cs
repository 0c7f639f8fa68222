// Stand-in for the java.lang value classes and interfaces the bindings use (Integer, Double, Boolean, String, StringBuilder, CharSequence, Comparable).
using System.Globalization;
using Android.Runtime;

namespace Java.Lang
{
	[Register("java/lang/CharSequence", DoNotGenerateAcw = true)]
	public interface ICharSequence : IJavaObject
	{
		string ToString();
	}

	[Register("java/lang/Comparable", DoNotGenerateAcw = true)]
	public interface IComparable : IJavaObject
	{
		int CompareTo(Object another);
	}

	[Register("java/lang/String", DoNotGenerateAcw = true)]
	public sealed class String : Object, ICharSequence
	{
		readonly string value;
		public String(string value) { this.value = value; }
		public override string ToString() { return value; }
	}

	[Register("java/lang/StringBuilder", DoNotGenerateAcw = true)]
	public sealed class StringBuilder : Object, ICharSequence
	{
		readonly System.Text.StringBuilder text = new System.Text.StringBuilder();
		public StringBuilder() { }
		public StringBuilder(string value) { text.Append(value); }
		public StringBuilder Append(string value) { text.Append(value); return this; }
		public StringBuilder Append(char value) { text.Append(value); return this; }
		public override string ToString() { return text.ToString(); }
	}

	[Register("java/lang/Integer", DoNotGenerateAcw = true)]
	public sealed class Integer : Object
	{
		readonly int value;
		public Integer(int value) { this.value = value; }
		public int IntValue() { return value; }
		public override string ToString() { return value.ToString(CultureInfo.InvariantCulture); }
	}

	[Register("java/lang/Double", DoNotGenerateAcw = true)]
	public sealed class Double : Object
	{
		readonly double value;
		public Double(double value) { this.value = value; }
		public double DoubleValue() { return value; }
		/// <summary>
		/// Unlike Java's Double.toString, this rounds to 15 decimals and never uses exponent form,
		/// so 0.1 + 0.2 gives 0.3, not 0.30000000000000004, and 1E7 gives 10000000.0, not 1.0E7.
		/// </summary>
		public override string ToString() { return value.ToString("0.0##############", CultureInfo.InvariantCulture); }
	}

	[Register("java/lang/Boolean", DoNotGenerateAcw = true)]
	public sealed class Boolean : Object
	{
		readonly bool value;
		public Boolean(bool value) { this.value = value; }
		public override string ToString() { return value ? "true" : "false"; }
	}
}
