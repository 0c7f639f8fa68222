// The device host: starts the app as Android would (its Application, then the MainLauncher activity, then the services its intent filters wake), prints the screen, and after each input line prints it again.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Content;

namespace Device
{
	static class Program
	{
		internal static Type Launcher;

		static int Main()
		{
			var types = AppTypes();
			var application = types.FirstOrDefault(t => t.IsDefined(typeof(ApplicationAttribute)));
			var launcher = types.FirstOrDefault(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
			if (launcher == null)
			{
				Console.WriteLine("error: the app has no [Activity(MainLauncher = true)]");
				return 1;
			}

			Launcher = launcher;
			ActivityThread.Launch(application, launcher);
			Settle();
			// At its start the app gets its instance id, which wakes the services that listen for it.
			foreach (var service in types.Where(t => t.IsDefined(typeof(ServiceAttribute)) && typeof(Service).IsAssignableFrom(t)))
				foreach (var filter in service.GetCustomAttributes<IntentFilterAttribute>())
					Run(() =>
					{
						var instance = (Service)ActivityThread.Create(service);
						foreach (var action in filter.Actions)
							instance.HandleIntent(new Intent(action));
					});
			Settle();
			Run(Screen.Print);
			string line;
			while ((line = Console.ReadLine()) != null)
			{
				line = line.Trim();
				if (line.Length == 0 || line.StartsWith("#"))
					continue;
				Console.WriteLine("> " + line);
				if (line == "quit")
					break;
				Run(() => Input.Do(line));
				Settle();
				if (ActivityThread.Current == null)
				{
					Console.WriteLine("(the app has closed)");
					break;
				}
				Run(Screen.Print);
			}
			return 0;
		}

		// The app's classes: those of the assemblies next to the device that build on the Android stand-in.
		static Type[] AppTypes()
		{
			return Directory.GetFiles(AppContext.BaseDirectory, "*.dll")
				.Select(f => Assembly.LoadFrom(f))
				.Where(a => a.GetReferencedAssemblies().Any(r => r.Name == "Mono.Android"))
				.SelectMany(a => a.GetTypes())
				.ToArray();
		}

		// Runs on the app's main thread; a wrong input is an error line, anything else the app throws is a crash.
		static void Run(Action action)
		{
			try
			{
				ActivityThread.Run(action);
			}
			catch (TargetInvocationException e) when (e.InnerException is InputException)
			{
				Console.WriteLine("error: " + e.InnerException.Message);
			}
			catch (TargetInvocationException e)
			{
				ActivityThread.Crash(e.InnerException ?? e);
			}
		}

		static void Settle()
		{
			if (!ActivityThread.WaitIdle(TimeSpan.FromSeconds(30)))
				Console.WriteLine("(the app is still busy after 30 s)");
		}
	}

	sealed class InputException : Exception
	{
		public InputException(string message) : base(message) { }
	}
}
