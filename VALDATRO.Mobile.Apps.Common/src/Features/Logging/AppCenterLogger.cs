/*
 * Implements ILogger on top of App Center. Plain messages become Analytics events whose name is
 * prefixed with "Logged Message: ". Exceptions are reported through Crashes as handled errors. The
 * optional property dictionary is passed through in both cases.
 */
using System;
using System.Collections.Generic;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using VALDATRO.Mobile.Apps.Common.Logging;

namespace VALDATRO.Mobile.Apps.Common.Features.Logging
{
	public class AppCenterLogger : ILogger
	{
		public void Log(string message, Dictionary<string, string> properties = null)
		{
			Analytics.TrackEvent($"Logged Message: {message}", properties);
		}

		public void LogException(Exception e, Dictionary<string, string> properties = null)
		{
			Crashes.TrackError(e, properties);
		}
	}
}
