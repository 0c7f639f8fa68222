// Stand-in for Android's content providers as the app reaches them: ContentResolver, ContentValues, ContentUris, ICursor, Uri and the calendar provider's contract.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Android.Database;

namespace Android.Content
{
	public class ContentResolver : Java.Lang.Object
	{
		internal static readonly ContentResolver Instance = new ContentResolver();

		public ICursor Query(Android.Net.Uri uri, string[] projection, string selection, string[] selectionArgs, string sortOrder)
		{
			// sortOrder is ignored, so rows come back in the order they were added, while
			// Android's provider orders them by it. An unknown authority throws here, while
			// Android's query returns null for it.
			return Provider.For(uri).Query(uri, projection, selection, selectionArgs);
		}

		public Android.Net.Uri Insert(Android.Net.Uri url, ContentValues values)
		{
			return Provider.For(url).Insert(url, values);
		}

		public int Update(Android.Net.Uri uri, ContentValues values, string where, string[] selectionArgs)
		{
			return Provider.For(uri).Update(uri, values, where, selectionArgs);
		}
	}

	public sealed class ContentValues : Java.Lang.Object
	{
		internal readonly Dictionary<string, object> Values = new Dictionary<string, object>();

		public void Put(string key, string value) { Values[key] = value; }

		public void Put(string key, int value) { Values[key] = value; }

		public void Put(string key, long value) { Values[key] = value; }
	}

	public static class ContentUris
	{
		public static Android.Net.Uri WithAppendedId(Android.Net.Uri contentUri, long id)
		{
			return Android.Net.Uri.Parse(contentUri.ToString().TrimEnd('/') + "/" + id);
		}
	}

	// A content provider of this device: tables of rows, addressed as content://authority/table[/id].
	internal sealed class Provider
	{
		static readonly Dictionary<string, Provider> providers = new Dictionary<string, Provider>
		{
			// The calendar provider with the device's own calendars: one the user owns, and a read-only holidays calendar.
			["com.android.calendar"] = new Provider(
				new Table("calendars", "_id", "calendar_displayName", "account_name", "calendar_access_level", "ownerAccount")
					.Add(1, "Personal", "device@localhost", 700, "device@localhost")
					.Add(2, "Holidays", "device@localhost", 200, "holidays@localhost"),
				new Table("events", "_id", "calendar_id", "title", "description", "dtstart", "dtend", "eventTimezone", "eventEndTimezone"))
		};

		readonly Dictionary<string, Table> tables;

		Provider(params Table[] tables) { this.tables = tables.ToDictionary(t => t.Name); }

		internal static Provider For(Android.Net.Uri uri)
		{
			if (!providers.TryGetValue(uri.Authority, out var provider))
				throw new ArgumentException("Unknown URL " + uri);
			return provider;
		}

		// The table and, for content://authority/table/id, the row id.
		(Table Table, long? Id) Target(Android.Net.Uri uri)
		{
			var segments = uri.PathSegments;
			if (!tables.TryGetValue(segments[0], out var table))
				throw new ArgumentException("Unknown URL " + uri);
			return (table, segments.Length > 1 ? long.Parse(segments[1], CultureInfo.InvariantCulture) : (long?)null);
		}

		internal ICursor Query(Android.Net.Uri uri, string[] projection, string selection, string[] selectionArgs)
		{
			var (table, id) = Target(uri);
			lock (table)
			{
				var columns = projection ?? table.Columns;
				var rows = table.Rows.Where(r => (id == null || Equals(r["_id"], id.Value)) && Selection.Matches(selection, selectionArgs, r))
					.Select(r => columns.Select(c => r.TryGetValue(c, out var v) ? v : null).ToArray())
					.ToList();
				return new Cursor(columns, rows);
			}
		}

		internal Android.Net.Uri Insert(Android.Net.Uri uri, ContentValues values)
		{
			var (table, _) = Target(uri);
			long id;
			lock (table)
			{
				id = ++table.LastId;
				// No column is required or checked, and any keys are stored, even ones that are
				// not columns. The calendar provider rejects an event without calendar_id,
				// dtstart, eventTimezone and an end time. Each insert here also prints a line to
				// the console.
				var row = table.Columns.ToDictionary(c => c, c => (object)null);
				foreach (var value in values.Values)
					row[value.Key] = value.Value;
				row["_id"] = id;
				table.Rows.Add(row);
			}
			Console.WriteLine("content: " + table.Name + " +" + id + " " + Describe(values));
			return ContentUris.WithAppendedId(uri, id);
		}

		internal int Update(Android.Net.Uri uri, ContentValues values, string where, string[] selectionArgs)
		{
			var (table, id) = Target(uri);
			int count;
			lock (table)
			{
				var rows = table.Rows.Where(r => (id == null || Equals(r["_id"], id.Value)) && Selection.Matches(where, selectionArgs, r)).ToList();
				foreach (var row in rows)
					foreach (var value in values.Values)
						row[value.Key] = value.Value;
				count = rows.Count;
			}
			Console.WriteLine("content: " + table.Name + (id == null ? "" : " " + id) + " updated (" + count + ") " + Describe(values));
			return count;
		}

		static string Describe(ContentValues values)
		{
			return string.Join(" ", values.Values.Where(v => v.Key == "title" || v.Key == "dtstart" || v.Key == "calendar_id").Select(v => v.Key + "=\"" + v.Value + "\""));
		}

		sealed class Table
		{
			public readonly string Name;
			public readonly string[] Columns;
			public readonly List<Dictionary<string, object>> Rows = new List<Dictionary<string, object>>();
			public long LastId;

			public Table(string name, params string[] columns)
			{
				Name = name;
				Columns = columns;
			}

			public Table Add(long id, params object[] values)
			{
				var row = new Dictionary<string, object> { ["_id"] = id };
				for (var i = 0; i < values.Length; i++)
					row[Columns[i + 1]] = values[i];
				Rows.Add(row);
				LastId = Math.Max(LastId, id);
				return this;
			}
		}
	}

	// A WHERE clause as the app writes it: column = ? terms (the parameters taken in order), AND, OR and parentheses.
	internal sealed class Selection
	{
		readonly List<string> tokens = new List<string>();
		readonly string[] args;
		readonly IDictionary<string, object> row;
		int position, nextArg;

		Selection(string text, string[] args, IDictionary<string, object> row)
		{
			this.args = args;
			this.row = row;
			for (var i = 0; i < text.Length;)
			{
				var c = text[i];
				if (char.IsWhiteSpace(c))
					i++;
				else if (char.IsLetterOrDigit(c) || c == '_')
				{
					var start = i;
					while (i < text.Length && (char.IsLetterOrDigit(text[i]) || text[i] == '_'))
						i++;
					tokens.Add(text.Substring(start, i - start));
				}
				else
				{
					tokens.Add(c.ToString());
					i++;
				}
			}
		}

		internal static bool Matches(string selection, string[] args, IDictionary<string, object> row)
		{
			if (string.IsNullOrWhiteSpace(selection))
				return true;
			var parser = new Selection(selection, args, row);
			var result = parser.Or();
			if (parser.position != parser.tokens.Count)
				throw new ArgumentException("Bad selection near \"" + parser.tokens[parser.position] + "\": " + selection);
			return result;
		}

		bool Take(string token)
		{
			if (position >= tokens.Count || tokens[position] != token)
				return false;
			position++;
			return true;
		}

		bool Or()
		{
			var result = And();
			// Keywords match only in upper case. A lower-case "and" or "or" is read as a column
			// name and the selection throws, though SQLite accepts keywords in any case.
			while (Take("OR"))
				result = And() | result;
			return result;
		}

		bool And()
		{
			var result = Term();
			while (Take("AND"))
				result = Term() & result;
			return result;
		}

		bool Term()
		{
			if (Take("("))
			{
				var result = Or();
				if (!Take(")"))
					throw new ArgumentException("Missing ) in selection");
				return result;
			}
			var left = Operand();
			if (!Take("="))
				throw new ArgumentException("Expected = in selection");
			return Convert.ToString(left, CultureInfo.InvariantCulture) == Convert.ToString(Operand(), CultureInfo.InvariantCulture);
		}

		object Operand()
		{
			var token = tokens[position++];
			if (token == "?")
				return args[nextArg++];
			if (!row.TryGetValue(token, out var value))
				throw new ArgumentException("No such column: " + token);
			return value;
		}
	}
}

namespace Android.Database
{
	public interface ICursor : Android.Runtime.IJavaObject
	{
		int Count { get; }

		bool MoveToPosition(int position);

		int GetColumnIndex(string columnName);

		int GetInt(int columnIndex);

		string GetString(int columnIndex);

		void Close();
	}

	internal sealed class Cursor : Java.Lang.Object, ICursor
	{
		readonly string[] columns;
		readonly List<object[]> rows;
		int position = -1;

		internal Cursor(string[] columns, List<object[]> rows)
		{
			this.columns = columns;
			this.rows = rows;
		}

		public int Count { get { return rows.Count; } }

		public bool MoveToPosition(int position)
		{
			this.position = Math.Max(-1, Math.Min(position, rows.Count));
			return position >= 0 && position < rows.Count;
		}

		public int GetColumnIndex(string columnName) { return Array.IndexOf(columns, columnName); }

		public int GetInt(int columnIndex) { return Convert.ToInt32(rows[position][columnIndex], CultureInfo.InvariantCulture); }

		public string GetString(int columnIndex) { return Convert.ToString(rows[position][columnIndex], CultureInfo.InvariantCulture); }

		// The rows are held in memory, so there is nothing to release.
		public void Close() { }
	}
}

namespace Android.Net
{
	public class Uri : Java.Lang.Object
	{
		readonly string text;

		Uri(string text) { this.text = text; }

		public static Uri Parse(string uriString) { return new Uri(uriString); }

		// Percent-encodes (UTF-8) all but letters, digits, "-._~" and the characters in allow.
		public static string Encode(string s, string allow)
		{
			// Letters, digits and "-._~" stay as they are, but "!'()*" are percent-encoded here,
			// while Android's Uri.Encode leaves them intact. A null allow throws here, where
			// Android accepts it.
			return System.Text.RegularExpressions.Regex.Replace(s, "[^" + System.Text.RegularExpressions.Regex.Escape(allow) + "]+", m => System.Uri.EscapeDataString(m.Value));
		}

		// content://authority/a/b → "authority", and the path segments a, b.
		internal string Authority { get { return Parts[0]; } }

		internal string[] PathSegments { get { return Parts.Skip(1).ToArray(); } }

		public string LastPathSegment { get { return PathSegments.LastOrDefault(); } }

		string[] Parts { get { return text.Substring(text.IndexOf("//") + 2).Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries); } }

		public override string ToString() { return text; }
	}
}

namespace Android.Provider
{
	public sealed class CalendarContract
	{
		public sealed class Calendars
		{
			public static Android.Net.Uri ContentUri { get; } = Android.Net.Uri.Parse("content://com.android.calendar/calendars");

			public static class InterfaceConsts
			{
				public const string Id = "_id";
				public const string CalendarDisplayName = "calendar_displayName";
				public const string AccountName = "account_name";
				public const string CalendarAccessLevel = "calendar_access_level";
				public const string OwnerAccount = "ownerAccount";
			}
		}

		public sealed class Events
		{
			public static Android.Net.Uri ContentUri { get; } = Android.Net.Uri.Parse("content://com.android.calendar/events");
		}
	}
}
