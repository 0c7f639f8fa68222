/*
 * Builds the shared school header for school tab fragments and wires up its links. GetHeader
 * inflates the header layout and fills in name, address, phone, district and league through
 * SchoolHeaderService, each with fallback text. It shows either the logo loaded from its URL or a
 * swatch in the school's first color. It needs the protected school field set beforehand, and it
 * stores the header's views in fields that OnResume and OnPause use to attach and detach click
 * handlers, so GetHeader must run before the fragment resumes. Taps on the website, address and
 * phone open a browser, map or dialer, with an error alert when starting one fails.
 */
using AndroidHUD;
using Android.Content.PM;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using Torvevik.Core.Mobile.Common.Features.Caching;
using static VALDATRO.Mobile.Apps.Common.IoC;
using VALDATRO.Mobile.Apps.Common.Services;
using VALDATRO.Mobile.Apps.Common.UI;
using VALDATRO.Mobile.Common.Features.Schools;
using VALDATRO.Mobile.Common.Helpers;
using VALDATRO.Mobile.Droid.Activities;
using VALDATRO.Mobile.Droid.UI;
using Koush;
using System;

namespace VALDATRO.Mobile.Droid.SchoolFragments
{
    /// <summary>
    /// Subclasses assign school before calling GetHeader and place the returned view in their own
    /// layout.
    /// </summary>
    public abstract class BaseSchoolTabFragment : BaseFragment
    {
        private Button btnWebsite;
        private ImageView imgLogo;
        private RelativeLayout vwColor;
        private TextView txtName;
        private TextView txtAddress;
        private TextView txtPhone;
        private TextView txtDistrict;
        private TextView txtLeague;
        private string fullAddress;

        protected SchoolDto school;
        private readonly SchoolHeaderService service;
        private readonly ContactService contactService;

        public BaseSchoolTabFragment()
        {
            service = Container.GetInstance<SchoolHeaderService>();
            contactService = Container.GetInstance<ContactService>();
        }

        protected View GetHeader()
        {
            var header = Activity.LayoutInflater.Inflate(Resource.Layout.header_school, null);

            btnWebsite = header.FindViewById<Button>(Resource.Id.btnWebsite);
            imgLogo = header.FindViewById<ImageView>(Resource.Id.imgLogo);
            vwColor = header.FindViewById<RelativeLayout>(Resource.Id.vwColor);
            txtName = header.FindViewById<TextView>(Resource.Id.txtName);
            txtAddress = header.FindViewById<TextView>(Resource.Id.txtAddress);
            txtPhone = header.FindViewById<TextView>(Resource.Id.txtPhone);
            txtDistrict = header.FindViewById<TextView>(Resource.Id.txtDistrict);
            txtLeague = header.FindViewById<TextView>(Resource.Id.txtLeague);

            // fullAddress is kept in a field because AddressClicked later builds the map query
            // from it; the embedded newline puts Address1 on the first line and the
            // GetCityStateZip result on the second.
            fullAddress = $"{school.Address1}\n{service.GetCityStateZip(school)}";
            // Each GetString call is paired with fallback text such as "Unknown Phone"; district
            // and league go through their own formatters after that fallback.
            txtName.Text = MessageFormatter.Shorten(service.GetString(school.Name, "Unknown School"));
            txtAddress.Text = service.GetString(fullAddress, "Unknown Address");
            txtPhone.Text = service.GetString(school.Phone, "Unknown Phone");
            txtDistrict.Text = service.GetDistrictString(service.GetString(school.District, "Unknown"));
            txtLeague.Text = service.GetLeagueText(service.GetString(school.League, "Unknown"));

            if (String.IsNullOrEmpty(school.LogoUrl))
            {
                SetSchoolColorIcon();
            }
            else
            {
                try
                {
                    // The drawable id is the default image given to the helper for the logo, and
                    // the color swatch is hidden because the logo takes its place.
                    UrlImageViewHelper.SetUrlDrawable(imgLogo, school.LogoUrl, Resource.Drawable.tabs_widget_ic_valdatro_logo_blue);
                    vwColor.Visibility = ViewStates.Gone;
                }
                catch
                {
                    // Any exception from starting the load falls back to the color swatch rather
                    // than leaving the logo area empty.
                    SetSchoolColorIcon();
                }

            }

            if (String.IsNullOrEmpty(school.Website))
            {
                // Invisible, not Gone, keeps the button's space, so the header layout is the same
                // with or without a website.
                btnWebsite.Visibility = ViewStates.Invisible;
            }

            SetCustomFonts(CustomFonts.OpenSans,
                txtName,
                txtAddress,
                txtPhone,
                txtDistrict,
                txtLeague,
                btnWebsite);

            // Runs last to tint the website button's outline and text in the school's first color.
            SetSchoolColor();
            return header;
        }

        /// <summary>
        /// The cast assumes the swatch view's background in the layout is a GradientDrawable; the
        /// color string is converted to an ARGB int for SetColor, and the logo view is hidden so
        /// only the swatch shows.
        /// </summary>
        private void SetSchoolColorIcon()
        {
            ((GradientDrawable)vwColor.Background).SetColor(AndroidColorStringConverter.GetColor(school.Color1).ToArgb());
            vwColor.Visibility = ViewStates.Visible;
            imgLogo.Visibility = ViewStates.Gone;
        }

        public override void OnResume()
        {
            base.OnResume();
            // Handlers are added here and removed in OnPause, so each resume attaches exactly one
            // copy; the views exist only once GetHeader has run.
            btnWebsite.Click += WebsiteClicked;
            txtAddress.Click += AddressClicked;
            txtPhone.Click += PhoneClicked;
        }

        public override void OnPause()
        {
            base.OnPause();
            btnWebsite.Click -= WebsiteClicked;
            txtAddress.Click -= AddressClicked;
            txtPhone.Click -= PhoneClicked;
        }

        private void WebsiteClicked(object sender, EventArgs e)
        {
            try
            {
                // The website goes through FormatUrl before parsing; any exception from parsing or
                // from StartActivity, such as no app able to view the URI, ends in an alert that
                // names the raw website.
                var uri = Android.Net.Uri.Parse(StringFormatHelper.FormatUrl(school.Website));
                var intent = new Android.Content.Intent(Android.Content.Intent.ActionView, uri);

                Activity.StartActivity(intent);
            }
            catch (Exception)
            {
                var failureMessage = $"Failed to open school website. Please visit {school.Website}.";
                AlertView.ShowError(failureMessage);
            }
        }

        private void AddressClicked(object sender, EventArgs e)
        {
            // Spaces become '+' for the geo query string; the other characters a query can't hold,
            // the newline among them, are escaped.
            var queryAddress = Android.Net.Uri.Encode(fullAddress, " ").Replace(' ', '+');

            // show confirm dialog
            var title = "Confirm";
            var msg = $"Do you want to open the map for {school.Name}?";

            // The map intent is built only when the user answers Yes; a 0,0 geo position with a q
            // parameter asks the map app to search for the address text.
            AlertBuilder.CreateAlertView(Activity, title, msg, AlertResponseType.YesNo, () =>
            {
                // open map
                var uri = Android.Net.Uri.Parse("geo:0,0?q=" + queryAddress);
                var intent = new Android.Content.Intent(Android.Content.Intent.ActionView, uri);

                try
                {
                    Activity.StartActivity(intent);
                }
                catch
                {
                    AlertView.ShowError("Failed to open map. Do you have a maps application installed?");
                }
            }).Show();
        }

        private void PhoneClicked(object sender, EventArgs e)
        {
            // The number is cleaned once, before the dialog, and captured by the callback; the
            // same cleaned value appears in the failure message.
            var phoneDigits = contactService.CleanPhone(school.Phone);

            var title = "Confirm";
            var msg = $"Do you want to dial {school.Name}?";

            AlertBuilder.CreateAlertView(Activity, title, msg, AlertResponseType.YesNo, () =>
            {
                try
                {
                    var uri = Android.Net.Uri.Parse($"tel:{phoneDigits}");
                    var intent = new Android.Content.Intent(Android.Content.Intent.ActionView, uri);

                    Activity.StartActivity(intent);
                }
                catch
                {
                    AlertView.ShowError(contactService.GetDialFailureMessage(phoneDigits));
                }
            }).Show();
        }

        private void SetSchoolColor()
        {
            ((GradientDrawable)btnWebsite.Background).SetStroke(CircleStrokeWidth, AndroidColorStringConverter.GetColor(school.Color1));
            btnWebsite.SetTextColor(AndroidColorStringConverter.GetColor(school.Color1));
        }

        /// <summary>
        /// Converts 2 dp to pixels with the system display metrics and caches the result in the
        /// static field, so all fragments share one value; e.g. density 1.5 gives 3.0 px, and
        /// density 1.33 gives 2.66, which the int cast truncates to 2.
        /// </summary>
        protected static int CircleStrokeWidth
        {
            get
            {
                if (circleStrokeWidth == null)
                {
                    var px = TypedValue.ApplyDimension(ComplexUnitType.Dip, 2, Android.Content.Res.Resources.System.DisplayMetrics);
                    circleStrokeWidth = (int)px;
                }

                return circleStrokeWidth.Value;
            }
        }

        private static int? circleStrokeWidth;
    }
}
