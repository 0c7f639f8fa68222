using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;
using Torvevik.Core.Common.PubSub;
using Torvevik.Core.Mobile.Common.Mediator;
using Torvevik.Core.Mobile.Common.PlatformServices;
using Torvevik.Core.Mobile.Droid;
using Torvevik.Core.Mobile.Droid.Extensions;
using VALDATRO.Mobile.Apps.Common;
using VALDATRO.Mobile.Apps.Common.Security;
using VALDATRO.Mobile.Droid.Social;
using static VALDATRO.Mobile.Apps.Common.IoC;

namespace VALDATRO.Mobile.Droid.Activities
{
	/// <summary>
	/// Base of the app's activities: the given layout under a toolbar with its own title, the shared
	/// services, the object passed in the intent and the optional share to Twitter.
	/// </summary>
	public abstract class BaseToolbarActivity : AppCompatActivity
	{
		internal const string ExtraKey = "extra";

		readonly int layoutId;
		bool shareToTwitter;

		protected TextView ToolbarTitle { get; private set; }
		protected IMessenger Messenger { get; private set; }
		protected IAlertView AlertView { get; private set; }
		protected IHttpMediator HttpMediator { get; private set; }
		protected IUserProvider UserProvider { get; private set; }

		protected BaseToolbarActivity(int layoutId)
		{
			this.layoutId = layoutId;
			Messenger = Container.GetInstance<IMessenger>();
			AlertView = Container.GetInstance<IAlertView>();
			HttpMediator = Container.GetInstance<IHttpMediator>();
			UserProvider = Container.GetInstance<IUserProvider>();
		}

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			SetContentView(Resource.Layout.activity_toolbar);
			LayoutInflater.Inflate(layoutId, FindViewById<FrameLayout>(Resource.Id.toolbar_content));

			SetSupportActionBar(FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar));
			SupportActionBar.SetDisplayShowTitleEnabled(false);
			ToolbarTitle = FindViewById<TextView>(Resource.Id.toolbar_title);
		}

		/// <summary>
		/// The Up button closes the screen.
		/// </summary>
		public override bool OnOptionsItemSelected(IMenuItem item)
		{
			if (item.ItemId == global::Android.Resource.Id.Home)
			{
				Finish();
				return true;
			}

			return base.OnOptionsItemSelected(item);
		}

		protected T GetIntentExtras<T>()
		{
			return ParcelHelper.FromString<T>(Intent.GetStringExtra(ExtraKey));
		}

		protected void LaunchIntent<TActivity>() where TActivity : Android.App.Activity
		{
			StartActivity(new Intent(this, typeof(TActivity)));
		}

		protected void SetCustomFonts(Typeface typeface, params TextView[] textViews)
		{
			TextViewExtensions.SetCustomFonts(typeface, textViews);
		}

		/// <summary>
		/// The launcher shows the athletic director's login when it resumes, which then logs out.
		/// </summary>
		protected void ForceLogout()
		{
			App.ForceLogout = true;
			Finish();
		}

		protected void ToggleTwitter()
		{
			shareToTwitter = !shareToTwitter;
		}

		/// <summary>
		/// Shares only when the user ticked Twitter.
		/// </summary>
		protected void ShareToSocialMedia(string title, string message)
		{
			if (shareToTwitter)
			{
				new TwitterWrapper(this).Share(title, message);
			}
		}
	}
}
