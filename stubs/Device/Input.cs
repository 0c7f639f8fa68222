// The device's inputs, one a line: tap ID [ROW] · type ID TEXT · submit ID · item ID POSITION · child ID GROUP CHILD · select ID POSITION · check ID · menu ID · back · dialog positive|negative|neutral|N · pick date Y M D · pick time H M · pick number N · notification KEY TEXT · screen · quit.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Support.V4.View;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;

namespace Device
{
	static class Input
	{
		internal static void Do(string line)
		{
			var words = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
			var activity = ActivityThread.Current;
			switch (words[0])
			{
				case "tap":
					Tap(Find(Word(words, 1), words.Length > 2 ? words[2] : null));
					break;
				case "check":
					Tap(Find<CompoundButton>(Word(words, 1)));
					break;
				case "type":
					var field = Find(Word(words, 1));
					var text = string.Join(" ", words.Skip(2));
					if (field is SearchView search)
						search.SetQuery(text, false);
					else if (field is EditText edit)
						edit.Text = text;
					else
						throw new InputException(words[1] + " is not a text field");
					break;
				case "submit":
					var submitted = Find(Word(words, 1));
					if (submitted is SearchView query)
						query.SetQuery(query.Query, true);
					else if (submitted is TextView editor)
						editor.OnEditorAction(ImeAction.Done);
					else
						throw new InputException(words[1] + " is not a text field");
					break;
				case "item":
					var list = Find(Word(words, 1));
					var position = Number(words, 2);
					if (list is ExpandableListView groups)
						groups.TapGroup(position);
					else if (list is ListView rows)
					{
						if (position >= rows.HeaderViewsCount && !rows.Rows.Any(r => r.Label == position.ToString()))
							throw new InputException(words[1] + " has no row " + position);
						rows.TapRow(position);
					}
					else if (list is Spinner spinner)
						spinner.SetSelection(position);
					else
						throw new InputException(words[1] + " is not a list");
					break;
				case "child":
					Find<ExpandableListView>(Word(words, 1)).TapChild(Number(words, 2), Number(words, 3));
					break;
				case "select":
					var selector = Find(Word(words, 1));
					if (selector is Spinner choice)
						choice.SetSelection(Number(words, 2));
					else if (selector is ViewPager pager)
						pager.CurrentItem = Number(words, 2);
					else
						throw new InputException(words[1] + " is not a spinner or pager");
					break;
				case "menu":
					if (TopDialog() != null)
						throw new InputException("a dialog is open (answer it with dialog, pick or back)");
					var name = Word(words, 1);
					var item = name == "home"
						? new MenuItem(Android.Resource.Id.Home, "Up")
						: activity.OptionsMenu?.Items.FirstOrDefault(i => ResourceTable.Name(i.ItemId) == name) ?? throw new InputException("no menu item " + name);
					activity.OnOptionsItemSelected(item);
					break;
				case "back":
					var top = TopDialog();
					if (top == null)
						activity.OnBackPressed();
					else if (top.Cancelable)
						top.Cancel();
					else
						throw new InputException("the dialog cannot be cancelled");
					break;
				case "dialog":
					var alert = TopDialog() as AlertDialog ?? throw new InputException("no alert dialog is open");
					var button = Word(words, 1);
					var which = button == "positive" ? AlertDialog.Positive : button == "negative" ? AlertDialog.Negative : button == "neutral" ? AlertDialog.Neutral : Number(words, 1);
					if (which < 0 ? !alert.Buttons.ContainsKey(which) : alert.Items == null || which >= alert.Items.Length)
						throw new InputException("the dialog has no " + button);
					alert.Click(which);
					break;
				case "pick":
					var kind = Word(words, 1);
					var values = words.Skip(2).Select(w => double.TryParse(w, NumberStyles.Float, CultureInfo.InvariantCulture, out var v) ? v : throw new InputException("not a number: " + w)).ToArray();
					if (!PickerHost.Pick(kind, values))
						throw new InputException("no " + kind + " picker took " + string.Join(" ", words.Skip(2)));
					break;
				case "notification":
					// A tapped push notification: Android starts the app's launcher with the notification's data as extras.
					ActivityThread.StartActivity(new Intent(ActivityThread.Application, Program.Launcher).SetAction(Intent.ActionMain).PutExtra(Word(words, 1), string.Join(" ", words.Skip(2))));
					break;
				case "screen":
					break;
				default:
					throw new InputException("unknown input: " + words[0]);
			}
		}

		static void Tap(View view)
		{
			// On Android a tap on a disabled view is simply ignored; here it is an input error
			// instead.
			if (!view.Enabled)
				throw new InputException("[" + ResourceTable.Name(view.Id) + "] is disabled");
			(view as CompoundButton)?.Toggle();
			view.PerformClick();
		}

		static Dialog TopDialog()
		{
			return ActivityThread.Dialogs.LastOrDefault(d => d.Owner == ActivityThread.Current);
		}

		static string Word(string[] words, int index)
		{
			if (index >= words.Length)
				throw new InputException("missing word " + index + " in: " + string.Join(" ", words));
			return words[index];
		}

		static int Number(string[] words, int index)
		{
			return int.TryParse(Word(words, index), out var number) ? number : throw new InputException("not a number: " + words[index]);
		}

		static T Find<T>(string name) where T : View
		{
			return Find(name) as T ?? throw new InputException(name + " is not a " + typeof(T).Name);
		}

		// A visible view by its id's name, in a list row when ROW (a row label) is given; while a dialog is open only its own views can be reached, as on Android.
		static View Find(string name, string row = null)
		{
			var id = ResourceTable.Value("id", name);
			if (id == 0)
				throw new InputException("no id named " + name);
			var top = TopDialog();
			if (top != null && top.ContentView == null)
				throw new InputException("a dialog is open (answer it with dialog, pick or back)");
			var found = new List<(View View, string Row)>();
			Search(top?.ContentView ?? ActivityThread.Current.Content, id, null, found);
			var match = found.FirstOrDefault(f => f.Row == row);
			if (match.View == null && row == null)
				match = found.FirstOrDefault();
			if (match.View == null)
				throw new InputException("no visible " + name + (row == null ? "" : " in row " + row));
			return match.View;
		}

		static void Search(View view, int id, string row, List<(View, string)> found)
		{
			if (view == null || view.Visibility != ViewStates.Visible)
				return;
			if (view.Id == id)
				found.Add((view, row));
			foreach (var child in view.Shown)
				Search(child, id, row, found);
			if (view is AdapterView list)
				foreach (var r in list.Rows)
					Search(r.View, id, r.Label, found);
		}
	}
}
