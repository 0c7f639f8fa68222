using System;
using System.IO;
using System.Reflection;
using Android.App;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using BetterPickers.NumberPickers;

namespace BetterPickers.Example
{
	/// <summary>
	/// Shows the number picker at its start and toasts the number picked.
	/// </summary>
	[Activity(Label = "Number picker example", MainLauncher = true)]
	public class NumberPickerActivity : FragmentActivity
	{
		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			new NumberPickerBuilder()
				.SetFragmentManager(SupportFragmentManager)
				.SetLabelText("players").SetMinNumber(1).SetMaxNumber(30)
				.SetDecimalVisibility((int)ViewStates.Invisible)
				.AddNumberPickerDialogHandler((reference, number, @decimal, isNegative, fullNumber) =>
					Toast.MakeText(this, "Players: " + number, ToastLength.Short).Show())
				.Show();
		}
	}

	static class Program
	{
		// The device host starts the launcher activity of the assemblies next to it: this one.
		static int Main()
		{
			return (int)Assembly.LoadFrom(Path.Combine(AppContext.BaseDirectory, "Device.dll")).EntryPoint.Invoke(null, null);
		}
	}
}
