/*
 * Lists a school's administrators below the shared school header and lets the user contact them.
 * NewInstance stores the school, serialized, in the fragment arguments. OnCreate reads it back
 * into the inherited school field and builds the list adapter once, and OnCreateView inflates the
 * layout, adds the header and binds the adapter. On resume the fragment loads data and subscribes
 * to administrator contact messages, then unsubscribes on pause; RefreshData fetches
 * administrators by the school's API id and hands the grouped sections to the adapter. A contact
 * message opens a dialog offering work phone, mobile phone and email, each starting a dialer or
 * mail intent.
 */
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using Torvevik.Core.Common.PubSub;
using Torvevik.Core.Common.Queries;
using Torvevik.Core.Mobile.Common.Features.Caching;
using Torvevik.Core.Mobile.Droid.UI.ListViewAdapters;
using static VALDATRO.Mobile.Apps.Common.IoC;
using VALDATRO.Mobile.Apps.Common.Messages;
using VALDATRO.Mobile.Apps.Common.Services;
using VALDATRO.Mobile.Common.Features.Schools;
using VALDATRO.Mobile.Droid.Activities;
using VALDATRO.Mobile.Droid.Cells;
using VALDATRO.Mobile.Droid.UI;
using System;
using System.Collections.Generic;
using System.Linq;

namespace VALDATRO.Mobile.Droid.SchoolFragments
{
    public class SchoolAdministratorsFragment : BaseSchoolTabFragment
    {
        private View view;
        private ListView listVwAdministrators;
        private List<Torvevik.Core.Mobile.Common.UI.TableViewSection<SchoolAdministratorDto>> sections;
        private ObjectCellListViewAdapter<SchoolAdministratorDto, AdministratorCell> adapter;
        private Subscription<SchoolAdministratorContactMessage> contactSubscription;
        private readonly AdministratorsService administratorService;
        /// <summary>
        /// This is a separate ContactService reference from the base class's private one; Dial uses
        /// it to clean numbers and build failure text.
        /// </summary>
        private readonly ContactService contactService;

        public SchoolAdministratorsFragment()
        {
            administratorService = Container.GetInstance<AdministratorsService>();
            contactService = Container.GetInstance<ContactService>();
        }

        public static SchoolAdministratorsFragment NewInstance(SchoolDto school)
        {
            var fragment = new SchoolAdministratorsFragment();
            var args = new Bundle();
            // The school travels as a string in the arguments Bundle, which Android keeps when it
            // recreates the fragment; OnCreate reads it back under the same "school" key.
            args.PutString("school", Torvevik.Core.Mobile.Droid.ParcelHelper.ToString(school));
            fragment.Arguments = args;
            return fragment;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            school = this.GetArgumentFromBundle<SchoolDto>("school");

            // The adapter starts with no sections and is created once per instance; the last
            // lambda returns the list view lazily because listVwAdministrators is only looked up
            // in InitializeView, after OnCreate.
            if (adapter == null)
            {
                adapter = new ObjectCellListViewAdapter<SchoolAdministratorDto, AdministratorCell>(
                    this.Activity,
                    new List<Torvevik.Core.Mobile.Common.UI.TableViewSection<SchoolAdministratorDto>>(),
                    Resource.Layout.administratorcell,
                    view => view.FindViewById<TextView>(Resource.Id.txtSectionName),
                    () => listVwAdministrators);
            }
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // view must be assigned before InitializeView, which looks up the list view inside it.
            view = GetView(container, Resource.Layout.baseschoolfragment_administrators);
            base.OnCreateView(inflater, container, savedInstanceState);
            InitializeView();
            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            GetInitialData();
            // Each resume makes a new subscription, paired with the Unsubscribe in OnPause, so
            // contact messages are handled only between resume and pause.
            contactSubscription = Messenger.Subscribe<SchoolAdministratorContactMessage>(this, x => ContactClicked(x));
        }

        public override void OnPause()
        {
            base.OnPause();
            // Unsubscribes only when a subscription has been made.
            if (contactSubscription != null)
            {
                Messenger.Unsubscribe(contactSubscription);
            }
        }

        private void InitializeView()
        {
            listVwAdministrators = view.FindViewById<ListView>(Resource.Id.listVwAdministrators);

            var header = GetHeader();
            // The header is added before the adapter is set, so it occupies the list's first
            // position ahead of the administrator rows.
            listVwAdministrators.AddHeaderView(header);
            listVwAdministrators.Adapter = adapter;
        }

        protected override async void RefreshData()
        {
            // The loading indicator spans the awaited request and is dismissed after it completes.
            Progress.ShowLoading(this.Activity);

            // make a request for more data
            await HttpMediator.Request(
                new GetSchoolAdministratorsFromApiQuery
                {
                    ApiSchoolId = school.ApiId
                },
                (List<SchoolAdministratorDto> response) =>
                {
                    // The response is first configured against the school, then grouped into
                    // sections that replace the adapter's sections before the adapter is told to
                    // redraw.
                    administratorService.ConfigureAdministrators(school, response);
                    sections = administratorService.CreateSections(response);
                    adapter.SetSections(sections);
                    adapter.NotifyDataSetChanged();
                }, CacheRetrievalOption.Always);
            Progress.Dismiss(this.Activity);
        }

        private void ContactClicked(SchoolAdministratorContactMessage message)
        {
            DisplayContactDialog(message);
        }

        protected void DisplayContactDialog(SchoolAdministratorContactMessage message)
        {
            // Keys are the positions of the shown items, so a tapped index finds its action; only
            // contacts that are present get items, so positions shift, e.g. with no work phone but
            // a mobile and an email, mobile is 0 and email is 1.
            var actionDictionary = new Dictionary<int, Action>();
            var title = $"Contact {message.Name}";
            var items = new List<string>();

            if (!String.IsNullOrEmpty(message.WorkPhone))
            {
                var phoneString = message.WorkPhone;
                if (!String.IsNullOrEmpty(message.WorkPhoneExt))
                {
                    // E.g. work phone 555-0100 with extension 12 shows as "Work: 555-0100 Ext.
                    // 12", and that text, extension included, is what Dial receives.
                    phoneString += $" Ext. {message.WorkPhoneExt}";
                }
                var item = $"Work: {phoneString}";
                items.Add(item);
                actionDictionary.Add(items.IndexOf(item), () => Dial(phoneString));
            }

            if (!String.IsNullOrEmpty(message.MobilePhone))
            {
                var item = $"Mobile: {message.MobilePhone}";
                items.Add(item);
                actionDictionary.Add(items.IndexOf(item), () => Dial(message.MobilePhone));
            }
            if (!String.IsNullOrEmpty(message.Email))
            {
                items.Add($"{message.Email}");
                // The item text is the bare email, so IndexOf on the email finds this same entry.
                actionDictionary.Add(items.IndexOf(message.Email), () => Email(message.Email));
            }

            var builder = new AlertDialog.Builder(Activity);
            builder.SetCancelable(true);
            builder.SetTitle(title);
            // e.Which is the tapped item's position; the ContainsKey check skips any position
            // without an action.
            builder.SetItems(items.ToArray(), (sender, e) =>
            {
                if (actionDictionary.ContainsKey(e.Which)) actionDictionary[e.Which]();
            });
            builder.Create().Show();
        }

        private void Dial(string phoneNumber)
        {
            // The number is cleaned before the tel: URI is built, and the failure message uses the
            // cleaned form; if StartActivity throws, such as when no app handles the intent, the
            // catch shows an alert.
            var phone = contactService.CleanPhone(phoneNumber);
            var uri = Android.Net.Uri.Parse($"tel:{phone}");
            var intent = new Android.Content.Intent(Android.Content.Intent.ActionView, uri);
            try
            {
                Activity.StartActivity(intent);
            }
            catch
            {
                AlertView.ShowError(contactService.GetDialFailureMessage(phone));
            }
        }

        private void Email(string email)
        {
            // ExtraEmail takes an array of recipients, and the message/rfc822 type limits the
            // chooser to apps that handle email messages.
            var intent = new Android.Content.Intent(Android.Content.Intent.ActionSend);
            intent.PutExtra(Android.Content.Intent.ExtraEmail, new string[] { email });
            intent.SetType("message/rfc822");
            try
            {
                Activity.StartActivity(intent);
            }
            catch
            {
                AlertView.ShowError("Failed to open email. Do you have an email application installed?");
            }
        }
    }
}
