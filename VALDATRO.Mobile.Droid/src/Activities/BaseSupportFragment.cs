using Android.Graphics;
using Android.Widget;
using Torvevik.Core.Common.PubSub;
using Torvevik.Core.Mobile.Common.PlatformServices;
using Torvevik.Core.Mobile.Droid;
using Torvevik.Core.Mobile.Droid.Extensions;
using static VALDATRO.Mobile.Apps.Common.IoC;

namespace VALDATRO.Mobile.Droid.Activities
{
	/// <summary>
	/// Support-library fragment with the messenger, the alert view, fonts and its arguments, which
	/// travel as text under a key.
	/// </summary>
	public abstract class BaseSupportFragment : Android.Support.V4.App.Fragment
	{
		protected IMessenger Messenger { get; private set; }
		protected IAlertView AlertView { get; private set; }

		protected BaseSupportFragment()
		{
			Messenger = Container.GetInstance<IMessenger>();
			AlertView = Container.GetInstance<IAlertView>();
		}

		protected T GetArgumentFromBundle<T>(string key)
		{
			return ParcelHelper.FromString<T>(Arguments.GetString(key));
		}

		protected void SetCustomFonts(Typeface typeface, params TextView[] textViews)
		{
			TextViewExtensions.SetCustomFonts(typeface, textViews);
		}
	}
}
