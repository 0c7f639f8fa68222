using System;
using System.Diagnostics;
using System.IO;

namespace VALDATRO.Tests
{
	/// <summary>
	/// Runs the app on the device host as a user does, with typed input, against a league server; its
	/// data folder is kept from one run to the next, as a phone keeps it.
	/// </summary>
	public sealed class Phone : IDisposable
	{
		static readonly string device = Path.Combine(AppContext.BaseDirectory, "..", "..", "..", "..", "..", "stubs", "Device", "bin",
			Path.GetFileName(Path.GetDirectoryName(AppContext.BaseDirectory.TrimEnd('/'))), "net10.0", "Device.dll");

		readonly string apiUrl;
		readonly string home = Directory.CreateTempSubdirectory("phone").FullName;

		public Phone(LeagueApiServer server)
		{
			apiUrl = server.ApiUrl;
		}

		/// <summary>
		/// Starts the app and types the lines; returns what the device printed at the start and after
		/// each line. Offline, the app runs with no network at all, loopback included.
		/// </summary>
		public string[] Run(params string[] lines) { return Start(false, lines); }

		public string[] RunOffline(params string[] lines) { return Start(true, lines); }

		/// <summary>
		/// The device's locale (as LC_ALL, e.g. "es_ES.UTF-8"); unset, the machine's own.
		/// </summary>
		public string Locale { get; set; }

		string[] Start(bool offline, string[] lines)
		{
			var start = offline ? new ProcessStartInfo("unshare", "-n dotnet \"" + device + "\"") : new ProcessStartInfo("dotnet", "\"" + device + "\"");
			start.RedirectStandardInput = start.RedirectStandardOutput = start.RedirectStandardError = true;
			start.Environment["VALDATRO_API_URL"] = apiUrl;
			start.Environment["TMPDIR"] = home;
			if (Locale != null)
				start.Environment["LC_ALL"] = Locale;
			using (var process = Process.Start(start))
			{
				process.ErrorDataReceived += (s, e) => { };
				process.BeginErrorReadLine();
				process.StandardInput.WriteLine(string.Join("\n", lines));
				process.StandardInput.WriteLine("quit");
				var output = process.StandardOutput.ReadToEnd();
				process.WaitForExit();
				return output.Split("\n> ");
			}
		}

		public void Dispose()
		{
			Directory.Delete(home, true);
		}
	}
}
