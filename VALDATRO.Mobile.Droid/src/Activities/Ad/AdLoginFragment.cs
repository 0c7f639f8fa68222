/*
 * Shows either a login panel or a logout panel for the user, chosen by App.User.IsAD, and sends
 * login or logout commands through HttpMediator. Click and keyboard handlers are attached in
 * OnResume and removed in OnPause, so the views found in InitializeView must exist before OnResume
 * runs. Login and Logout share the loading flag, so this fragment has at most one request in
 * flight. Each response updates App.User.IsAD and the stored credentials, then redraws the panel
 * on the UI thread.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using Torvevik.Core.Mobile.Droid;
using VALDATRO.Mobile.Common;
using VALDATRO.Mobile.Common.Features.Ad;
using VALDATRO.Mobile.Apps.Common.Messages;
using VALDATRO.Mobile.Apps.Common;

namespace VALDATRO.Mobile.Droid.Activities.Ad
{
    public class AdLoginFragment : BaseFragment
    {
        View view;
        LinearLayout vwLogin, vwLogout;
        Button btnLogin, btnLogout;
        EditText editTxtUsername, editTxtPassword;
        TextView txtUsername, txtPassword, txtMessage;

        /// <summary>
        /// True while a login or logout request is awaited. Login and Logout return at once while
        /// it is set, so repeated taps cannot send duplicate requests.
        /// </summary>
        bool loading;

        public static AdLoginFragment NewInstance () {
            return new AdLoginFragment();
        }

        public override void OnCreate(Bundle bundle) {
            base.OnCreate(bundle);
        }

        public override View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) {
            view = GetView(container, Resource.Layout.ViewAdLogin);
            base.OnCreateView(inflater, container, savedInstanceState);

            InitializeView();
            return view;
        }

        void InitializeView() {
            vwLogin = view.FindViewById<LinearLayout>(Resource.Id.vw_login);
            vwLogout = view.FindViewById<LinearLayout>(Resource.Id.vw_logout);
            btnLogin = view.FindViewById<Button>(Resource.Id.btn_login);
            btnLogout = view.FindViewById<Button>(Resource.Id.btn_logout);

            editTxtUsername = view.FindViewById<EditText>(Resource.Id.edit_txt_username);
            editTxtPassword = view.FindViewById<EditText>(Resource.Id.edit_txt_password);
            txtUsername = view.FindViewById<TextView>(Resource.Id.txt_username);
            txtPassword = view.FindViewById<TextView>(Resource.Id.txt_password);
            txtMessage = view.FindViewById<TextView>(Resource.Id.txt_message);

            // The panel is chosen before the first draw, so the visible state matches
            // App.User.IsAD from the start.
            DisplayCorrectPanel();

            SetCustomFonts(CustomFonts.OpenSans, new TextView[] { btnLogin, btnLogout, editTxtUsername, editTxtPassword, txtUsername, txtPassword, txtMessage });
        }

        void HandlePasswordKeyboard(object sender, TextView.EditorActionEventArgs e)
        {
            
            // Other editor actions stay unhandled so their default behaviour still applies. Only
            // Done is consumed, after the keyboard is hidden and the same Login path as the button
            // runs.
            e.Handled = false;
            if (e.ActionId == Android.Views.InputMethods.ImeAction.Done)
            {
                InputMethodManager inputManager = (InputMethodManager)Activity.GetSystemService(Context.InputMethodService);
                inputManager.HideSoftInputFromWindow(editTxtPassword.WindowToken, HideSoftInputFlags.None);
                Login();
                e.Handled = true;
            }
        }

        public override void OnResume() {
            base.OnResume();
            GetInitialData();

            // Handlers are added here and removed in OnPause. This pairing stops each resume from
            // adding a second subscription, which would send a request twice per tap.
            btnLogin.Click += LoginClicked;
            btnLogout.Click += LogoutClicked;
            editTxtPassword.EditorAction += HandlePasswordKeyboard;

            // When App.ForceLogout is set, the logout runs as soon as the screen is resumed.
            if (App.ForceLogout)
            {
                ForceLogout();
            }
            
        }

        public override void OnPause() {
            base.OnPause();
            btnLogin.Click -= LoginClicked;
            btnLogout.Click -= LogoutClicked;
            editTxtPassword.EditorAction -= HandlePasswordKeyboard;
        }

        void LoginClicked(object sender, EventArgs e) {
            Login();
        }

        void LogoutClicked(object sender, EventArgs e) {
            Logout();
        }

        void ForceLogout() {
            // Logout runs until its first await and then returns. The flag is therefore cleared
            // and the alert shown while the request is still in flight.
            Logout();
            App.ForceLogout = false; // Dont want to spam us if multiple asset requests are being made.
            AlertView.ShowError("The server rejected your credentials. Please log in again.", "OK");
        }

        /// <summary>
        /// Username is checked before password. With both fields empty, only the username alert
        /// appears and false is returned.
        /// </summary>
        bool ValidateFields() {
            if (string.IsNullOrEmpty(editTxtUsername.Text)) {
                AlertView.ShowError("Please enter a username", "OK");
                return false;
            }
            if (string.IsNullOrEmpty(editTxtPassword.Text)) {
                AlertView.ShowError("Please enter a password", "OK");
                return false;
            }

            return true;
        }

        async void Login() {
            if (loading) return;
            if (!ValidateFields()) return;

            var loginCommand = new AdLoginCommand() {
                UserId = App.User.Id,
                Username = editTxtUsername.Text,
                Password = editTxtPassword.Text
            };

            // The flag and progress indicator are set only after validation passes, so a rejected
            // form leaves no spinner behind.
            loading = true;
            Progress.ShowLoading(Activity);
            await HttpMediator.Execute(loginCommand, (x) => {
                // IsAD copies the result directly. Success true shows the logout panel and false
                // shows the login panel.
                App.User.IsAD = x.Success;

                // View updates and alerts are posted to the UI thread, because Android allows view
                // changes only there.
                Activity.RunOnUiThread(() => {
                    DisplayCorrectPanel();
                    if (x.Success) {
                        // Credentials are saved only on success. They are read from the fields at
                        // the moment this callback runs.
                        UserProvider.Username = editTxtUsername.Text;
                        UserProvider.Password = editTxtPassword.Text;
                        Messenger.Publish(new ReloadNavigationDrawerMessage());
                    } else {
                        AlertView.Show("Failed to Authenticate", "Please verify your credentials and try again.", "OK");
                    }
                });
            });
            // Runs after the awaited call completes, so the progress indicator stays up for the
            // whole request.
            Progress.Dismiss(Activity);
            loading = false;
        }

        async void Logout() {
            if (loading) return;
            
            var logoutCommand = new AdLogoutCommand() {
                UserId = App.User.Id,
            };

            loading = true;
            Progress.ShowLoading(Activity);
            await HttpMediator.Execute(logoutCommand, (x) => {
                // Inverted relative to Login. A successful logout sets IsAD to false and shows the
                // login panel, while a failure keeps IsAD true and the logout panel stays.
                App.User.IsAD = !x.Success;
                Activity.RunOnUiThread(() => {
                    DisplayCorrectPanel();

                    if (x.Success) {
                        UserProvider.Username = string.Empty;
                        UserProvider.Password = string.Empty;
                        Messenger.Publish(new ReloadNavigationDrawerMessage());
                    } else {
                        AlertView.ShowError("An error occurred. Please try again.", "OK");
                    }
                });
            });
            Progress.Dismiss(Activity);
            loading = false;
        }

        void DisplayCorrectPanel() {
            // Exactly one panel is visible at any time. GONE also removes the hidden panel from
            // the layout, so the other one takes its space.
            if (App.User.IsAD) {
                vwLogin.Visibility = ViewStates.Gone; // Intentionally GONE instead of INVISIBLE
                vwLogout.Visibility = ViewStates.Visible;
            } else {
                vwLogin.Visibility = ViewStates.Visible;
                vwLogout.Visibility = ViewStates.Gone; // Intentionally GONE instead of INVISIBLE
            }
        }
    }
}
