/*
 * Runs once at process start, before any screen. It sets the application reference, builds a
 * SimpleInjector container and shares it through IoC.Container, registers common and
 * Android-specific services, starts App Center analytics and crash reporting, and passes three
 * resolved services to the common App layer. The order matters: every Register call must come
 * before the first GetInstance.
 */
using System;
using Android.App;
using Android.Runtime;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using Plugin.Connectivity;
using Plugin.Connectivity.Abstractions;
using SimpleInjector;
using Torvevik.Core.Common.PubSub;
using Torvevik.Core.Mobile.Common.Configuration;
using Torvevik.Core.Mobile.Common.PlatformServices;
using Torvevik.Core.Mobile.Droid.Configuration;
using VALDATRO.Mobile.Apps.Common;
using VALDATRO.Mobile.Apps.Common.Logging;
using VALDATRO.Mobile.Apps.Common.Services;
using VALDATRO.Mobile.Droid.PlatformServices;

namespace VALDATRO.Mobile.Droid
{
    /// <summary>
    /// Runs before any screen: builds the container that every screen and service resolves from.
    /// The server's base URL comes from VALDATRO_API_URL when it is set.
    /// </summary>
    [Application]
    public class MainApplication : Application
    {
        public MainApplication(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        public override void OnCreate()
        {
            base.OnCreate();
            // Set first, because KeyValueStorageService opens its preferences through
            // AppState.Application whenever it is used.
            AppState.Application = this;

            var container = new Container();
            IoC.Container = container;

            // A set VALDATRO_API_URL wins; when it is unset the variable reads as null and
            // AppSettings.ApiUrl is used.
            var apiUrl = Environment.GetEnvironmentVariable("VALDATRO_API_URL") ?? AppSettings.ApiUrl;
            CoreCommonConfiguration.Configure(container, apiUrl, FilesDir.AbsolutePath, null, new[] { typeof(CoreCommonConfiguration).Assembly, typeof(App).Assembly });
            container.RegisterCommonVALDATRO();
            container.Register<GameShareService>();
            container.Register<DocumentsShareService>();

            // Singletons give the whole app one alert view, one store and one messenger. The
            // IConnectivity factory hands out the plugin's CrossConnectivity.Current.
            container.RegisterSingleton<IAlertView, AlertView>();
            container.RegisterSingleton<IKeyValueStorageService, KeyValueStorageService>();
            container.RegisterSingleton<IConnectivity>(() => CrossConnectivity.Current);
            container.RegisterSingleton<IMessenger, Messenger>();

            AppCenter.Start(AppSettings.AppCenterApiKeyAndroid, typeof(Analytics), typeof(Crashes));
            // These are the first resolves. SimpleInjector locks the container at that point, so
            // any registration placed after this line would throw.
            App.Configure(container.GetInstance<IConnectivity>(), container.GetInstance<IMessenger>(), container.GetInstance<ILogger>());
        }
    }
}
