// Stand-in for the Java side of com.zennovia.betterpickers' widgets and date view: plain views that hold their state and draw nothing.
using System.Globalization;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Com.Zennovia.Betterpickers.Widget
{
	[JavaClass("com/zennovia/betterpickers/widget/PickerLinearLayout")]
	internal abstract class PickerLinearLayout : LinearLayout
	{
		protected PickerLinearLayout(Context context) : base(context) { }

		[JavaMember("getViewAt", "(I)Landroid/view/View;")]
		public abstract View GetViewAt(int index);
	}

	[JavaClass("com/zennovia/betterpickers/widget/ZeroTopPaddingTextView")]
	internal sealed class ZeroTopPaddingTextView : TextView
	{
		public ZeroTopPaddingTextView(Context context) : base(context) { }

		[JavaMember("getText", "()Ljava/lang/CharSequence;")]
		public string GetText() { return Text; }

		[JavaMember("setText", "(Ljava/lang/CharSequence;)V")]
		public void SetText(string text) { Text = text; }
	}

	[JavaClass("com/zennovia/betterpickers/widget/AccessibleLinearLayout")]
	internal sealed class AccessibleLinearLayout : LinearLayout
	{
		/// <summary>
		/// The attribute set is dropped here and in every other constructor of this file that takes
		/// one, so layout XML attributes never reach these views, whereas Android view constructors
		/// that take an AttributeSet apply the attributes in it.
		/// </summary>
		[JavaMember("<init>", "(Landroid/content/Context;Landroid/util/AttributeSet;)V")]
		public AccessibleLinearLayout(Context context, IAttributeSet attrs) : base(context) { }
	}

	[JavaClass("com/zennovia/betterpickers/widget/AccessibleTextView")]
	internal sealed class AccessibleTextView : TextView
	{
		[JavaMember("<init>", "(Landroid/content/Context;Landroid/util/AttributeSet;)V")]
		public AccessibleTextView(Context context, IAttributeSet attrs) : base(context) { }
	}

	[JavaClass("com/zennovia/betterpickers/widget/AutoScrollHorizontalScrollView")]
	internal sealed class AutoScrollHorizontalScrollView : HorizontalScrollView
	{
		[JavaMember("<init>", "(Landroid/content/Context;)V")]
		public AutoScrollHorizontalScrollView(Context context) : base(context) { }

		[JavaMember("<init>", "(Landroid/content/Context;Landroid/util/AttributeSet;)V")]
		public AutoScrollHorizontalScrollView(Context context, IAttributeSet attrs) : base(context) { }

		[JavaMember("<init>", "(Landroid/content/Context;Landroid/util/AttributeSet;I)V")]
		public AutoScrollHorizontalScrollView(Context context, IAttributeSet attrs, int defStyle) : base(context) { }
	}
}

namespace Com.Zennovia.Betterpickers.Datepicker
{
	using Com.Zennovia.Betterpickers.Widget;

	// Month, day and year texts, in the order the locale writes dates.
	[JavaClass("com/zennovia/betterpickers/datepicker/DateView")]
	internal sealed class DateView : PickerLinearLayout
	{
		readonly ZeroTopPaddingTextView month, date, year;

		[JavaMember("<init>", "(Landroid/content/Context;)V")]
		public DateView(Context context) : this(context, null) { }

		[JavaMember("<init>", "(Landroid/content/Context;Landroid/util/AttributeSet;)V")]
		public DateView(Context context, IAttributeSet attrs) : base(context)
		{
			month = new ZeroTopPaddingTextView(context);
			date = new ZeroTopPaddingTextView(context);
			year = new ZeroTopPaddingTextView(context);
			foreach (var view in Ordered())
				AddView(view);
		}

		ZeroTopPaddingTextView[] Ordered()
		{
			var pattern = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
			var order = new[] { month, date, year };
			System.Array.Sort(new[] { pattern.IndexOf('M'), pattern.IndexOf('d'), pattern.IndexOf('y') }, order);
			return order;
		}

		[JavaMember("getMonth", "()Lcom/zennovia/betterpickers/widget/ZeroTopPaddingTextView;")]
		public ZeroTopPaddingTextView GetMonth() { return month; }

		[JavaMember("getDate", "()Lcom/zennovia/betterpickers/widget/ZeroTopPaddingTextView;")]
		public ZeroTopPaddingTextView GetDate() { return date; }

		[JavaMember("getYear", "()Lcom/zennovia/betterpickers/widget/ZeroTopPaddingTextView;")]
		public ZeroTopPaddingTextView GetYear() { return year; }

		public override View GetViewAt(int index) { return Ordered()[index]; }

		// An unset part shows a dash.
		[JavaMember("setDate", "(Ljava/lang/String;II)V")]
		public void SetDate(string month, int dayOfMonth, int year)
		{
			this.month.Text = string.IsNullOrEmpty(month) ? "-" : month;
			date.Text = dayOfMonth > 0 ? dayOfMonth.ToString(CultureInfo.InvariantCulture) : "-";
			this.year.Text = year > 0 ? year.ToString(CultureInfo.InvariantCulture) : "-";
		}

		[JavaMember("setOnClick", "(Landroid/view/View$OnClickListener;)V")]
		public void SetOnClick(View.IOnClickListener listener)
		{
			foreach (var view in Ordered())
				view.SetOnClickListener(listener);
		}

		// The theme and the underline only change how the view is drawn; nothing is drawn.
		[JavaMember("setTheme", "(I)V")]
		public void SetTheme(int themeResId) { }

		[JavaMember("setUnderlinePage", "(Lcom/zennovia/betterpickers/widget/UnderlinePageIndicatorPicker;)V")]
		public void SetUnderlinePage(object indicator) { }
	}
}
