/*
 * Base for the app's dialog fragments. The constructor resolves a messenger and an alert view from
 * the IoC container, and two empty virtual hooks let subclasses bind and release things. Configure
 * runs at the start of OnCreateView, before the base view is created, and Deconfigure runs in
 * OnStop before the base stop, so anything attached in one should be detached in the other.
 */
using Android.App;
using Android.OS;
using Android.Views;
using Torvevik.Core.Common.PubSub;
using Torvevik.Core.Mobile.Common.PlatformServices;
using Torvevik.Core.Mobile.Droid.Configuration;
using static VALDATRO.Mobile.Apps.Common.IoC;

namespace VALDATRO.Mobile.Droid.Dialogs
{
    public class BaseDialogFragment : DialogFragment
    {
        protected IMessenger Messenger { get; set; }
        protected IAlertView AlertView { get; set; }

        public BaseDialogFragment()
            : base()
        {
            Messenger = Container.GetInstance<IMessenger>();
            AlertView = Container.GetInstance<IAlertView>();
        }

        /// <summary>
        /// Inflates with the application's inflater, not the one the framework passes in; false
        /// returns the view unattached, so the caller must return it from OnCreateView.
        /// </summary>
        protected View GetView(ViewGroup container, int layoutId)
        {
            var inf = (LayoutInflater)AppState.Application.GetSystemService(Android.Content.Context.LayoutInflaterService);
            return inf.Inflate(layoutId, container, false);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            Configure();
            return base.OnCreateView(inflater, container, savedInstanceState);
        }

        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            return base.OnCreateDialog(savedInstanceState);
        }

        public override void OnStop()
        {
            Deconfigure();
            base.OnStop();
        }

        protected virtual void Configure() { }

        protected virtual void Deconfigure() { }

        protected AlertDialog.Builder GetAlertBuilder()
        {
            return new AlertDialog.Builder(Activity);
        }
    }
}
