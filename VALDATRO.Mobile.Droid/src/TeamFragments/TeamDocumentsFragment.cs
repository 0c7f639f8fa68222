/*
 * A tab listing one team's documents of a single type. NewInstance stores the team and type as
 * JSON arguments, and OnCreate reads them back and creates the adapter. Each resume loads data and
 * attaches the tap handler and share subscription, which OnPause detaches. RefreshData fetches all
 * of the team's documents, keeps only this tab's type, and shows the empty message when none
 * remain.
 */
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Torvevik.Core.Common.PubSub;
using Torvevik.Core.Mobile.Droid;
using Torvevik.Core.Mobile.Droid.UI.ListViewAdapters;
using VALDATRO.Mobile.Apps.Common.Messages;
using VALDATRO.Mobile.Apps.Common.Services;
using VALDATRO.Mobile.Common.Features.Documents;
using VALDATRO.Mobile.Common.Features.Teams;
using VALDATRO.Mobile.Droid.Activities;
using VALDATRO.Mobile.Droid.Cells;
using VALDATRO.Mobile.Droid.Social;
using static VALDATRO.Mobile.Apps.Common.IoC;

namespace VALDATRO.Mobile.Droid.TeamFragments
{
    /// <summary>
    /// A tab with the team's documents of one type (news, documents or forms): a tap opens one, its
    /// share button shares it.
    /// </summary>
    public class TeamDocumentsFragment : BaseFragment
    {
        private View view;
        private ListView listVwDocuments;
        private TextView txtMessage;
        private TeamDto team;
        private DocumentType type;
        private ObjectCellListViewAdapter<DocumentDto, DocumentCell> adapter;
        private Subscription<DocumentShareMessage> shareSubscription;
        private readonly TeamDocumentsService service;
        private readonly DocumentsShareService shareService;

        public TeamDocumentsFragment()
        {
            service = Container.GetInstance<TeamDocumentsService>();
            shareService = Container.GetInstance<DocumentsShareService>();
        }

        public static TeamDocumentsFragment NewInstance(TeamDto team, DocumentType type)
        {
            var fragment = new TeamDocumentsFragment();
            var bundle = new Bundle();
            // These keys must match the ones OnCreate reads back through GetArgumentFromBundle.
            bundle.PutString("team", ParcelHelper.ToString(team));
            bundle.PutString("type", ParcelHelper.ToString(type));
            fragment.Arguments = bundle;
            return fragment;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            team = GetArgumentFromBundle<TeamDto>("team");
            type = GetArgumentFromBundle<DocumentType>("type");

            // An adapter that already exists keeps its items. The new one gets no list view
            // function, so click positions are used as they come, with no header offset.
            if (adapter == null)
            {
                adapter = new ObjectCellListViewAdapter<DocumentDto, DocumentCell>(Activity, new List<DocumentDto>());
            }
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = GetView(container, Resource.Layout.TeamDocumentsFragment);
            base.OnCreateView(inflater, container, savedInstanceState);

            listVwDocuments = view.FindViewById<ListView>(Resource.Id.listVwDocuments);
            txtMessage = view.FindViewById<TextView>(Resource.Id.txtDocumentsMessage);
            listVwDocuments.Adapter = adapter;
            // The message text depends on the document type, but it stays hidden until a load
            // returns no documents.
            txtMessage.Text = service.GetEmptyMessage(type);
            txtMessage.Visibility = ViewStates.Gone;
            SetCustomFonts(CustomFonts.OpenSans, txtMessage);
            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            GetInitialData();
            // Attached on each resume and detached in OnPause, so only one handler is attached
            // while the tab is shown. Without the detach, a tap would open the document once for
            // every earlier resume.
            listVwDocuments.ItemClick += DocumentSelected;
            // The other document tabs are resumed too, so each shares only its own type.
            shareSubscription = Messenger.Subscribe<DocumentShareMessage>(this, x =>
            {
                if (x.Document.Type == type)
                {
                    ShareDialog.Show(Activity, shareService.GetMenuTitle(x.Document), shareService.GetShareTitle(x.Document), shareService.GetShareDescription(x.Document), x.Document.Url);
                }
            });
        }

        public override void OnPause()
        {
            base.OnPause();
            listVwDocuments.ItemClick -= DocumentSelected;
            // Unsubscribing keeps a paused tab from opening share dialogs.
            Messenger.Unsubscribe(shareSubscription);
        }

        protected override async void RefreshData()
        {
            Progress.ShowLoading(Activity);
            // The query returns every document of the team, whatever its type, and the callback
            // filters them.
            await HttpMediator.Request(new GetDocumentsFromApiQuery { ApiTeamId = team.ApiId }, response =>
            {
                // SetItems swaps the list without adding headers, so the notify call has to follow
                // it for the list to redraw.
                adapter.SetItems(response.Where(x => x.Type == type).ToList());
                adapter.NotifyDataSetChanged();
                // For example, a forms tab whose response holds only three news items filters down
                // to an empty list, so the message is shown.
                txtMessage.Visibility = adapter.Items.Any() ? ViewStates.Gone : ViewStates.Visible;
            });
            Progress.Dismiss(Activity);
        }

        private void DocumentSelected(object sender, AdapterView.ItemClickEventArgs e)
        {
            // The indexer returns null for positions outside the items. Otherwise a position maps
            // straight to Items, so tapping row 2 gives Items[2].
            var document = adapter[e.Position];
            if (document == null)
                return;

            // An ActionView intent with the document's URL hands the document to whichever app
            // handles that URL.
            Activity.StartActivity(new Intent(Intent.ActionView, Android.Net.Uri.Parse(document.Url)));
        }
    }
}
