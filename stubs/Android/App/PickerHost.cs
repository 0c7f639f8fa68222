// Stand-in for the platform's picker UI: the hook between a shown picker dialog and the device host.
using System;
using System.Collections.Generic;

namespace Android.App
{
	// A shown picker dialog calls Open(kind, describe, pick): kind is "date", "time" or "number";
	// describe gives the line the device prints; pick receives the values of `pick date Y M D` (Y, M 1-12, D),
	// `pick time H M` or `pick number N` and returns true when it took them (then the dialog closes itself
	// by calling Close). The device prints Describe() of every open picker and calls Pick(kind, values).
	public static class PickerHost
	{
		class Entry { public string Kind; public Func<string> Describe; public Func<double[], bool> Pick; }

		static readonly List<Entry> open = new List<Entry>();

		public static object Open(string kind, Func<string> describe, Func<double[], bool> pick)
		{
			var e = new Entry { Kind = kind, Describe = describe, Pick = pick };
			open.Add(e);
			return e;
		}

		public static void Close(object token)
		{
			open.Remove((Entry)token);
		}

		public static IEnumerable<string> Describe()
		{
			foreach (var e in open.ToArray())
				yield return e.Describe();
		}

		public static bool Pick(string kind, double[] values)
		{
			for (var i = open.Count - 1; i >= 0; i--)
			{
				var e = open[i];
				if (e.Kind == kind && e.Pick(values))
					return true;
			}
			return false;
		}
	}
}
