// Stand-in for the Microsoft.AppCenter, Microsoft.AppCenter.Analytics and Microsoft.AppCenter.Crashes packages: once started, writes what they get to standard error.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.AppCenter
{
	public static class AppCenter
	{
		internal static readonly List<Type> Started = new List<Type>();

		/// <summary>
		/// Until a service is started with the app's secret, what it is given goes nowhere.
		/// </summary>
		public static void Start(string appSecret, params Type[] services)
		{
			Started.AddRange(services);
		}
	}
}

namespace Microsoft.AppCenter.Analytics
{
	public static class Analytics
	{
		public static void TrackEvent(string name, IDictionary<string, string> properties = null)
		{
			if (!AppCenter.Started.Contains(typeof(Analytics)))
				return;
			Console.Error.WriteLine("Analytics: " + name + Describe(properties));
		}

		internal static string Describe(IDictionary<string, string> properties)
		{
			return properties == null || properties.Count == 0 ? "" : " {" + string.Join(", ", properties.Select(p => p.Key + "=" + p.Value)) + "}";
		}
	}
}

namespace Microsoft.AppCenter.Crashes
{
	public static class Crashes
	{
		public static void TrackError(Exception exception, IDictionary<string, string> properties = null)
		{
			if (!AppCenter.Started.Contains(typeof(Crashes)))
				return;
			Console.Error.WriteLine("Crashes: " + exception + Analytics.Analytics.Describe(properties));
		}
	}
}
