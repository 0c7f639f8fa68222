// Stand-in for Android.Widget's simple views (TextView, EditText, Button, CompoundButton, CheckBox, Switch, ImageView, SearchView): their state and events.
using System;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Text;
using Android.Text.Method;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;

namespace Android.Widget
{
	public class TextView : View
	{
		string text = "";

		public TextView(Context context) : base(context) { }

		public TextView(Context context, IAttributeSet attrs) : base(context, attrs) { }

		protected TextView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

		public string Text
		{
			get { return text; }
			set { text = value ?? ""; }
		}

		internal Color? TextColor { get; private set; }

		public Typeface Typeface { get; set; }

		public TextUtils.TruncateAt Ellipsize { get; set; }

		public IMovementMethod MovementMethod { get; set; }

		public void SetTextColor(Color color) { TextColor = color; }

		public event EventHandler<EditorActionEventArgs> EditorAction;

		// What the keyboard's action key does (the device's `submit`).
		public virtual void OnEditorAction(ImeAction actionCode)
		{
			// Unlike Android's TextView, which moves focus or hides the keyboard for the action
			// when no handler marks it handled, this stub only raises EditorAction and never reads
			// Handled.
			EditorAction?.Invoke(this, new EditorActionEventArgs(false, actionCode));
		}

		internal override void Apply(Func<string, string> attribute)
		{
			base.Apply(attribute);
			text = attribute("text") ?? "";
		}

		public class EditorActionEventArgs : EventArgs
		{
			public EditorActionEventArgs(bool handled, ImeAction actionId)
			{
				Handled = handled;
				ActionId = actionId;
			}

			public ImeAction ActionId { get; }

			public bool Handled { get; set; }
		}
	}

	public class EditText : TextView
	{
		public EditText(Context context, IAttributeSet attrs) : base(context, attrs) { }
	}

	public class Button : TextView
	{
		// A button's default background.
		public Button(Context context) : base(context) { Background = new Android.Graphics.Drawables.GradientDrawable(); }

		public Button(Context context, IAttributeSet attrs) : this(context) { }
	}

	public abstract class CompoundButton : Button
	{
		bool isChecked;

		protected CompoundButton(Context context, IAttributeSet attrs) : base(context, attrs) { }

		public bool Checked
		{
			get { return isChecked; }
			set
			{
				if (isChecked == value)
					return;
				isChecked = value;
				CheckedChange?.Invoke(this, new CheckedChangeEventArgs(value));
			}
		}

		public event EventHandler<CheckedChangeEventArgs> CheckedChange;

		// A tap toggles before the click handlers run.
		internal void Toggle() { Checked = !Checked; }

		public class CheckedChangeEventArgs : EventArgs
		{
			public CheckedChangeEventArgs(bool isChecked) { IsChecked = isChecked; }

			public bool IsChecked { get; }
		}
	}

	public class CheckBox : CompoundButton
	{
		public CheckBox(Context context, IAttributeSet attrs) : base(context, attrs) { }
	}

	public class Switch : CompoundButton
	{
		public Switch(Context context, IAttributeSet attrs) : base(context, attrs) { }
	}

	public class ImageView : View
	{
		public ImageView(Context context) : base(context) { }

		public ImageView(Context context, IAttributeSet attrs) : base(context, attrs) { }

		// The drawable resource shown, and the URL the image loader was given for it.
		internal int ImageResource { get; private set; }

		internal string Url { get; set; }

		public void SetImageResource(int resId) { ImageResource = resId; }
	}

	public class SearchView : LinearLayout
	{
		public SearchView(Context context, IAttributeSet attrs) : base(context, attrs) { }

		public string Query { get; private set; } = "";

		public bool Iconified { get; set; } = true;

		public event EventHandler<QueryTextChangeEventArgs> QueryTextChange;

		public event EventHandler<QueryTextSubmitEventArgs> QueryTextSubmit;

		public void SetQuery(string query, bool submit)
		{
			query = query ?? "";
			if (query != Query)
			{
				Query = query;
				QueryTextChange?.Invoke(this, new QueryTextChangeEventArgs());
			}
			// This stub raises QueryTextSubmit even for an empty query, unlike Android's
			// SearchView, which submits only a non-empty one; its event args carry neither the
			// query nor a Handled flag.
			if (submit)
				QueryTextSubmit?.Invoke(this, new QueryTextSubmitEventArgs());
		}

		public class QueryTextChangeEventArgs : EventArgs
		{
		}

		public class QueryTextSubmitEventArgs : EventArgs
		{
		}
	}

	public class Toast : Java.Lang.Object
	{
		readonly string text;

		Toast(string text) { this.text = text; }

		/// <summary>
		/// The context and duration are ignored, and Show writes the text to the console with line
		/// breaks as " / " instead of displaying it.
		/// </summary>
		public static Toast MakeText(Context context, string text, ToastLength duration) { return new Toast(text); }

		public void Show() { Console.WriteLine("toast: " + text.Replace("\n", " / ")); }
	}

	public enum ToastLength
	{
		Short = 0,
		Long = 1
	}
}

namespace Android.Text
{
	public class TextUtils : Java.Lang.Object
	{
		public enum TruncateAt
		{
			End = 2
		}
	}
}

namespace Android.Text.Method
{
	public interface IMovementMethod : Android.Runtime.IJavaObject
	{
	}

	public class ScrollingMovementMethod : Java.Lang.Object, IMovementMethod
	{
	}
}
