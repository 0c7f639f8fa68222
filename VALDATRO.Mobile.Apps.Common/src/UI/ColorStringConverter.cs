/*
 * Turns a free-text color name into RGB components by checking which known name the text contains.
 * The static constructor fills a public lookup table once. GetColor lowercases the input and
 * returns the first table entry whose key is a substring of it. If nothing matches, it returns
 * black (0, 0, 0).
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace VALDATRO.Mobile.Apps.Common.UI
{
	public static class ColorStringConverter
	{
		/// <summary>
		/// This field is public and writable, so any caller can add or replace entries. Keys are
		/// expected in lowercase because GetColor lowercases only the input.
		/// </summary>
		public static Dictionary<string, ColorWrapper> Dictionary;

		static ColorStringConverter()
		{
			Dictionary = new Dictionary<string, ColorWrapper>();
			Dictionary.Add("bright red", new ColorWrapper(213, 0, 50));
			Dictionary.Add("deeper burgundy", new ColorWrapper(157, 34, 53));
			Dictionary.Add("bright orange", new ColorWrapper(254, 80, 0));
			Dictionary.Add("rust", new ColorWrapper(185, 71, 0));
			Dictionary.Add("bright yellow", new ColorWrapper(255, 204, 0));
			Dictionary.Add("gold", new ColorWrapper(218, 170, 0));
			Dictionary.Add("lime green", new ColorWrapper(120, 190, 32));
			Dictionary.Add("grass green", new ColorWrapper(0, 150, 57));
			Dictionary.Add("deeper hunter", new ColorWrapper(74, 119, 41));
			Dictionary.Add("light blue", new ColorWrapper(105, 179, 231));
			Dictionary.Add("bright blue", new ColorWrapper(0, 94, 184));
			Dictionary.Add("deep blue", new ColorWrapper(0, 45, 114));
			Dictionary.Add("bright purple", new ColorWrapper(95, 37, 159));
			Dictionary.Add("tan", new ColorWrapper(198,170,118));
			Dictionary.Add("rich brown", new ColorWrapper(139,91,41));
			Dictionary.Add("white", new ColorWrapper(211, 211, 211));
			Dictionary.Add("black", new ColorWrapper(0, 0, 0));
			Dictionary.Add("blue", new ColorWrapper(9, 44, 116));
			Dictionary.Add("brown", new ColorWrapper(73, 49, 28));
			Dictionary.Add("cardinal", new ColorWrapper(196, 30, 58));
			Dictionary.Add("crimson", new ColorWrapper(153, 0, 0));
			Dictionary.Add("red", new ColorWrapper(187, 42, 46));
			Dictionary.Add("green", new ColorWrapper(3, 99, 49));
			Dictionary.Add("maroon", new ColorWrapper(187, 42, 46));
			Dictionary.Add("navy", new ColorWrapper(9, 44, 116));
			Dictionary.Add("orange", new ColorWrapper(217, 147, 12));
			Dictionary.Add("purple", new ColorWrapper(85, 26, 139));
			Dictionary.Add("gray", new ColorWrapper(211, 211, 211));
			Dictionary.Add("royal", new ColorWrapper(65, 105, 225));
			Dictionary.Add("scarlet", new ColorWrapper(187, 42, 46));
			Dictionary.Add("yellow", new ColorWrapper(255, 204, 0));
			Dictionary.Add("cyan", new ColorWrapper(0, 255, 255));
			Dictionary.Add("magenta", new ColorWrapper(255, 0, 255));
		}

		public static ColorWrapper GetColor(string color)
		{
			// Null becomes the empty string, which contains no key, so the result is (0, 0, 0).
			color = color ?? string.Empty;
			color = color.ToLowerInvariant();
			// Text such as "Maroon and Gold" contains more than one key. The value returned is the
			// first match in the dictionary's enumeration order, so the table's contents and order
			// decide the result.
			foreach (var item in Dictionary) {
				if (color.Contains(item.Key)) {
					return item.Value;
				}
			}

			return new ColorWrapper(0, 0, 0);
		}
	}

	/// <summary>
	/// A plain triple of red, green and blue components. The constructor stores them as given, and
	/// the table uses values from 0 to 255.
	/// </summary>
	public class ColorWrapper
	{
		public int Red { get; set; }
		public int Green { get; set; }
		public int Blue { get; set; }

		public ColorWrapper(int red, int green, int blue)
		{
			Red = red;
			Green = green;
			Blue = blue;
		}
	}
}
