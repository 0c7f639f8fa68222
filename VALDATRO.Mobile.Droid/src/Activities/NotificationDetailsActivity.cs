/*
 * Shows the text of one notification, taken from the Intent extra "notification", in a scrolling
 * text view with a button that closes the screen.
 */
using Android.App;
using Android.OS;
using Android.Widget;
using VALDATRO.Mobile.Common;
using Android.Graphics;
using System;
using Android.Views;
using Android.Provider;
using Android.Text.Method;
using Android.Support.V4.View;
using Android.Content.PM;
using Android.Content;
using Android.Runtime;

namespace VALDATRO.Mobile.Droid.Activities {
	/// <summary>
	/// NoHistory keeps this activity out of the back stack once the user leaves it, so going back
	/// from a later screen does not return here.
	/// </summary>
	[Activity(Label = "Notification Details", NoHistory = true, LaunchMode = LaunchMode.Standard, ScreenOrientation = ScreenOrientation.Portrait)]
	public class NotificationDetailsActivity : BaseToolbarActivity {

		TextView txtHeader;
		TextView txtMessage;
		Button btnOk;

		public NotificationDetailsActivity () : base (Resource.Layout.ViewNotificationDetails) { }
		
		protected override void OnCreate(Bundle savedInstanceState) {
			base.OnCreate(savedInstanceState);

			SupportActionBar.SetDisplayHomeAsUpEnabled(true);

			ToolbarTitle.Text = "Notification Details";

			InitializeView();
			// Runs after InitializeView, because txtMessage must already be looked up before its
			// text can be set.
			SetValues(Intent);
		}

		private void InitializeView() {
			txtHeader = FindViewById<TextView>(Resource.Id.txt_header);
			txtMessage = FindViewById<TextView>(Resource.Id.txt_message);
			btnOk = FindViewById<Button>(Resource.Id.btn_ok);
			
			// Lets a message longer than the view scroll inside the TextView.
			txtMessage.MovementMethod = new ScrollingMovementMethod();
			SetCustomFonts(CustomFonts.OpenSans, new TextView[] { txtMessage, btnOk });
			SetCustomFonts(CustomFonts.OpenSansBold, new TextView[] { txtHeader });
		}

		private void SetValues(Intent intent) {
			// A missing extra yields null, which is replaced by "No message".
			txtMessage.Text = intent.GetStringExtra ("notification") ?? "No message";
		}

		protected override void OnResume() {
			base.OnResume();
			// Subscribed on resume and removed on pause, so repeated resumes never attach the
			// handler twice.
			btnOk.Click += OkClicked;
		}

		protected override void OnPause() {
			base.OnPause();
			btnOk.Click -= OkClicked;
		}

		private void OkClicked(object sender, System.EventArgs e) {
            Finish();
		}
		
	}
}
