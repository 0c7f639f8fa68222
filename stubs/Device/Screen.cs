// What the device's screen shows: the top activity's title and menu, each visible view that has an id ([id] Type "text" and its state), each list's rows as their cells show them, then the open dialogs, pickers and progress HUD.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content.Res;
using Android.Support.V4.View;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;

namespace Device
{
	static class Screen
	{
		internal static void Print()
		{
			var activity = ActivityThread.Current;
			if (activity == null)
				return;
			Console.WriteLine("== " + activity.Title + " ==");
			var menu = new List<string>();
			if ((activity as AppCompatActivity)?.SupportActionBar?.HomeAsUp == true)
				menu.Add("[home] Up");
			if (activity.OptionsMenu != null)
				menu.AddRange(activity.OptionsMenu.Items.Select(i => "[" + ResourceTable.Name(i.ItemId) + "] \"" + i.Title + "\""));
			if (menu.Count > 0)
				Console.WriteLine("menu: " + string.Join(" · ", menu));
			PrintView(activity.Content, "");
			foreach (var dialog in ActivityThread.Dialogs.Where(d => d.Owner == activity))
			{
				var alert = dialog as AlertDialog;
				// A dialog that is not an AlertDialog and has neither a title nor a content view
				// is left off the printed screen.
				if (alert == null && dialog.TitleText == null && dialog.ContentView == null)
					continue;
				Console.WriteLine("dialog" + Quote(dialog.TitleText) + (alert?.Message == null ? "" : ":" + Quote(alert.Message)));
				if (alert != null)
				{
					for (var i = 0; alert.Items != null && i < alert.Items.Length; i++)
						Console.WriteLine("  " + i + ":" + Quote(alert.Items[i]));
					if (alert.Buttons.Count > 0)
						Console.WriteLine("  " + string.Join(" · ", alert.Buttons.Reverse().Select(b => ButtonName(b.Key) + Quote(b.Value.Text))));
				}
				else if (dialog.ContentView != null)
					PrintView(dialog.ContentView, "  ");
			}
			foreach (var picker in PickerHost.Describe())
				Console.WriteLine("picker: " + picker);
			if (AndroidHUD.AndHUD.Showing != null)
				Console.WriteLine("progress: " + AndroidHUD.AndHUD.Showing);
		}

		internal static string ButtonName(int which)
		{
			return which == AlertDialog.Positive ? "positive" : which == AlertDialog.Negative ? "negative" : "neutral";
		}

		static void PrintView(View view, string indent)
		{
			if (view.Visibility != ViewStates.Visible)
				return;
			// A view without an id is not printed itself; its visible descendants are printed at
			// the same indent, so only views with ids and list rows appear.
			var name = view.Id == 0 ? null : ResourceTable.Name(view.Id);
			if (name != null)
			{
				Console.WriteLine(indent + "[" + name + "] " + view.GetType().Name + State(view));
				indent += "  ";
			}
			foreach (var child in view.Shown)
				PrintView(child, indent);
			// A Spinner's rows are not listed under it, as State already prints its choices on the
			// Spinner's own line.
			if (view is AdapterView list && !(view is Spinner))
				foreach (var row in list.Rows)
					Console.WriteLine(indent + row.Label + ":" + Cells(row.View));
		}

		static string State(View view)
		{
			var text = "";
			if (view is SearchView search)
				text += Quote(search.Query);
			else if (view is TextView label)
				text += Quote(label.Text);
			if (view is CompoundButton button && button.Checked)
				text += " checked";
			if (view is ImageView image && image.ImageResource != 0)
				text += " <" + ResourceTable.Name(image.ImageResource) + ">";
			if (view is Spinner spinner)
			{
				var selected = spinner.Rows.FirstOrDefault(r => r.Label == spinner.SelectedItemPosition.ToString());
				text += (selected.View == null ? " (none)" : Cells(selected.View)) + " of " + string.Join(" · ", spinner.Rows.Select(r => r.Label + ":" + Cells(r.View)));
			}
			if (view.Background is Android.Graphics.Drawables.GradientDrawable shape && shape.Color.ToArgb() != 0)
				text += " " + shape.Color;
			if (view is ViewPager pager)
				text += " page " + (pager.CurrentItem + 1) + "/" + pager.PageCount;
			if (view.Selected)
				text += " selected";
			if (!view.Enabled)
				text += " disabled";
			return text;
		}

		// A row as its cell shows it: the texts of its visible text views, its switches and its images.
		static string Cells(View row)
		{
			var cells = new List<string>();
			Collect(row, cells);
			return string.Concat(cells);
		}

		static void Collect(View view, List<string> cells)
		{
			if (view == null || view.Visibility != ViewStates.Visible)
				return;
			if (view is CompoundButton button)
				cells.Add(Quote(button.Text) + (button.Checked ? " [on]" : " [off]"));
			else if (view is TextView text && text.Text.Length > 0)
				cells.Add(Quote(text.Text) + (view.Enabled ? "" : " disabled"));
			else if (view is ImageView image && (image.ImageResource != 0 || image.Id != 0))
				cells.Add(" <" + ResourceTable.Name(image.ImageResource != 0 ? image.ImageResource : image.Id) + ">");
			foreach (var child in view.Shown)
				Collect(child, cells);
		}

		static string Quote(string text)
		{
			return text == null ? "" : " \"" + text.Replace("\n", "\\n") + "\"";
		}
	}
}
