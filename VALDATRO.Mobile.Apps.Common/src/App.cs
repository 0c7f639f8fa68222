/*
 * Holds app-wide static state: the signed-in user, whether the device is online, several refresh
 * flags, the pending game refreshes and the logger. Configure must run before anything reads
 * Logger. Two separate sources write IsOnline: the connectivity plugin's change event and the
 * messenger's online and offline messages. Whichever of them fires last sets the value.
 */
using System;
using System.Collections.Generic;
using Torvevik.Core.Common.PubSub;
using VALDATRO.Mobile.Common.Features.Security;
using VALDATRO.Mobile.Apps.Common.Messages;
using VALDATRO.Mobile.Apps.Common.Logging;

using Torvevik.Core.Mobile.Common.Messages;
using Plugin.Connectivity.Abstractions;

namespace VALDATRO.Mobile.Apps.Common
{
	public static class App
	{
		static List<RefreshSingleGameStatusMessage> gamesToRefresh = new List<RefreshSingleGameStatusMessage>();
		public static List<RefreshSingleGameStatusMessage> GamesToRefresh
		{
			get { return gamesToRefresh; }
			set
			{
				// Assigning null resets the list to an empty one, so the getter never returns
				// null.
				gamesToRefresh = value ?? new List<RefreshSingleGameStatusMessage>();
			}
		}

		public static UserDto User { get; set; }
		public static bool IsOnline { get; set; }
		public static bool ShouldDisplayNotificationWarning { get; set; }
		public static bool ShouldRefreshSchools { get; set; }
		public static bool ShouldRefreshSchoolSports { get; set; }
		public static bool ShouldRefreshAdSchedule { get; set; }
		public static bool ShouldReloadScheduleTable { get; set; }

		public static bool ForceLogout { get; set; }
		public static ILogger Logger { get; set; }

		public static void Configure(IConnectivity connectivity, IMessenger messenger, ILogger logger)
		{
			Logger = logger;

			connectivity.ConnectivityChanged += (sender, args) =>
			{
				IsOnline = args.IsConnected;
				Logger.Log($"Device {(args.IsConnected ? "Online" : "Offline")}");
			};

			messenger.Subscribe<DeviceOnlineMessage>(null, x => IsOnline = true);
			messenger.Subscribe<DeviceOfflineMessage>(null, x => IsOnline = false);
		}
	}
}
