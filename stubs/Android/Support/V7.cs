// Stand-in for the support library's Android.Support.V7 (AppCompatActivity, ActionBar, Toolbar): the action bar is the toolbar the activity sets.
namespace Android.Support.V7.App
{
	public class AppCompatActivity : global::Android.Support.V4.App.FragmentActivity
	{
		public ActionBar SupportActionBar { get; private set; }

		public void SetSupportActionBar(global::Android.Support.V7.Widget.Toolbar toolbar)
		{
			SupportActionBar = toolbar == null ? null : new ActionBar();
		}
	}

	public class ActionBar : Java.Lang.Object
	{
		internal ActionBar() { }

		// The Up button, which the device presses with `menu home`.
		internal bool HomeAsUp { get; private set; }

		internal bool ShowTitle { get; private set; } = true;

		public void SetDisplayHomeAsUpEnabled(bool showHomeAsUp) { HomeAsUp = showHomeAsUp; }

		public void SetDisplayShowTitleEnabled(bool showTitle) { ShowTitle = showTitle; }
	}
}

namespace Android.Support.V7.Widget
{
	public class Toolbar : global::Android.Views.ViewGroup
	{
		public Toolbar(global::Android.Content.Context context, global::Android.Util.IAttributeSet attrs) : base(context, attrs) { }
	}
}
