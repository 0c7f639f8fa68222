/*
 * Shows one game's scoreboard alongside the team's league record of wins, losses and ties.
 * NewInstance serializes the game and standing into the argument bundle, and OnCreate reads them
 * back. OnCreateView inflates the layout, finds the widgets, sets fonts and fills them from
 * TeamScoreboardService according to whether the game is past or upcoming. Tapping the center
 * panel toggles the game's favorite state and publishes it; tapping the bottom panel offers to
 * open the venue in a maps app. Click handlers and the favorite-status subscription are bound in
 * OnResume and released in OnPause.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using Torvevik.Core.Common.PubSub;
using Torvevik.Core.Mobile.Droid;
using Torvevik.Core.Mobile.Droid.Configuration;
using Koush;
using static VALDATRO.Mobile.Apps.Common.IoC;
using VALDATRO.Mobile.Apps.Common.Messages;
using VALDATRO.Mobile.Apps.Common.Services;
using VALDATRO.Mobile.Apps.Common.UI;
using VALDATRO.Mobile.Common.Features.Games;
using VALDATRO.Mobile.Common.Features.Standings;
using VALDATRO.Mobile.Droid.Activities;
using VALDATRO.Mobile.Droid.Extensions;
using VALDATRO.Mobile.Droid.UI;
using System;
using System.Collections.Generic;
using System.Linq;

namespace VALDATRO.Mobile.Droid.TeamFragments
{
    public class TeamScoreboardFragment : BaseSupportFragment
    {
        private View view;
        private TextView txtWins, txtLosses, txtTies;
        private TextView txtHomeTeam, txtAwayTeam;
        private TextView txtHomeScore, txtAwayScore;
        private RelativeLayout vwCenterPanel;
        private ImageView imgFavIcon;
        private TextView txtDate, txtTime;
        private RelativeLayout vwBottomPanel;
        private TextView txtLocation, txtDeparture;
        private ImageView imgHomeLogo, imgAwayLogo;
        private RelativeLayout vwHomeColor, vwAwayColor;
        private TextView txtFinalScore, txtLeague;
        private TextView txtW, txtL, txtT;
        private TextView txtHomeLabel, txtAwayLabel;
        private GameDto game;
        private StandingDto standing;
        private readonly TeamScoreboardService service;
        private Subscription<RefreshGameFavoriteStatusMessage> refreshFavoriteStatusSubscription;
        /// <summary>
        /// True while the click handlers and subscription are attached. The public ConfigureEvents
        /// and DeconfigureEvents check it, so repeated calls neither add handlers twice nor remove
        /// them twice.
        /// </summary>
        private bool eventsBound;

        public TeamScoreboardFragment()
            : base()
        {
            service = Container.GetInstance<TeamScoreboardService>();
        }

        public static TeamScoreboardFragment NewInstance(GameDto game, StandingDto standing)
        {
            var tabFragment = new TeamScoreboardFragment();
            var bundle = new Bundle();
            bundle.PutString("game", ParcelHelper.ToString(game));
            bundle.PutString("standing", ParcelHelper.ToString(standing));
            tabFragment.Arguments = bundle;
            return tabFragment;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            game = GetArgumentFromBundle<GameDto>("game");
            standing = GetArgumentFromBundle<StandingDto>("standing");
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Uses the application's inflater instead of the one passed in; false returns the view
            // unattached, and the fragment framework then adds it to the container.
            var inf = (LayoutInflater)AppState.Application.GetSystemService(Android.Content.Context.LayoutInflaterService);
            view = inf.Inflate(Resource.Layout.fragment_team_scoreboard, container, false);
            // InitializeView must run before SetViewState, which writes into the widget fields it
            // assigns.
            InitializeView();
            SetViewState();
            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            ConfigureEvents();
        }

        public override void OnPause()
        {
            base.OnPause();
            DeconfigureEvents();
        }

        public void ConfigureEvents()
        {
            if (eventsBound) { return; }
            vwCenterPanel.Click += FavoriteGameClicked;
            vwBottomPanel.Click += LocationClicked;
            // Incoming batches of game status updates are matched against this game in
            // RefreshFavoriteStatus.
            refreshFavoriteStatusSubscription = Messenger.Subscribe<RefreshGameFavoriteStatusMessage>(this, x => RefreshFavoriteStatus(x.Messages));
            eventsBound = true;
        }

        public void DeconfigureEvents()
        {
            if (!eventsBound) { return; }
            vwCenterPanel.Click -= FavoriteGameClicked;
            vwBottomPanel.Click -= LocationClicked;
            if (refreshFavoriteStatusSubscription != null)
            {
                Messenger.Unsubscribe(refreshFavoriteStatusSubscription);
            }
            eventsBound = false;
        }

        private void InitializeView()
        {
            txtWins = view.FindViewById<TextView>(Resource.Id.txtWins);
            txtLosses = view.FindViewById<TextView>(Resource.Id.txtLosses);
            txtTies = view.FindViewById<TextView>(Resource.Id.txtTies);
            txtHomeTeam = view.FindViewById<TextView>(Resource.Id.txtHomeTeam);
            txtAwayTeam = view.FindViewById<TextView>(Resource.Id.txtAwayTeam);
            txtHomeScore = view.FindViewById<TextView>(Resource.Id.txtHomeScore);
            txtAwayScore = view.FindViewById<TextView>(Resource.Id.txtAwayScore);
            vwCenterPanel = view.FindViewById<RelativeLayout>(Resource.Id.vwCenterPanel);
            imgFavIcon = view.FindViewById<ImageView>(Resource.Id.imgFavIcon);
            txtDate = view.FindViewById<TextView>(Resource.Id.txtDate);
            txtTime = view.FindViewById<TextView>(Resource.Id.txtTime);
            vwBottomPanel = view.FindViewById<RelativeLayout>(Resource.Id.vwBottomPanel);
            txtLocation = view.FindViewById<TextView>(Resource.Id.txtLocation);
            txtDeparture = view.FindViewById<TextView>(Resource.Id.txtDeparture);
            imgHomeLogo = view.FindViewById<ImageView>(Resource.Id.imgHomeLogo);
            imgAwayLogo = view.FindViewById<ImageView>(Resource.Id.imgAwayLogo);
            vwHomeColor = view.FindViewById<RelativeLayout>(Resource.Id.vwHomeColor);
            vwAwayColor = view.FindViewById<RelativeLayout>(Resource.Id.vwAwayColor);
            txtFinalScore = view.FindViewById<TextView>(Resource.Id.txtFinalScore);
            txtLeague = view.FindViewById<TextView>(Resource.Id.txtLeague);
            txtW = view.FindViewById<TextView>(Resource.Id.txtW);
            txtL = view.FindViewById<TextView>(Resource.Id.txtL);
            txtT = view.FindViewById<TextView>(Resource.Id.txtT);
            txtHomeLabel = view.FindViewById<TextView>(Resource.Id.txtHomeLabel);
            txtAwayLabel = view.FindViewById<TextView>(Resource.Id.txtAwayLabel);

            // Regular, bold and italic fonts go to separate groups of labels; only the departure
            // text is italic.
            SetCustomFonts(CustomFonts.OpenSans, txtWins, txtLosses, txtTies, txtHomeTeam, txtAwayTeam, txtDate, txtTime, txtFinalScore, txtLeague, txtHomeLabel, txtAwayLabel);
            SetCustomFonts(CustomFonts.OpenSansBold, txtW, txtL, txtT, txtHomeScore, txtAwayScore, txtLocation);
            SetCustomFonts(CustomFonts.OpenSansItalic, new TextView[] { txtDeparture });
        }

        private void RefreshFavoriteStatus(List<RefreshSingleGameStatusMessage> messages)
        {
            // SingleOrDefault expects at most one entry per game id in the batch; two entries for
            // this game would throw.
            var matchedMessage = messages.SingleOrDefault(x => x.ApiGameId == game.ApiId);
            if (matchedMessage != null)
            {
                game.IsFavorited = matchedMessage.IsFavorited;
            }
            // Redrawn even when no entry matched, so the icon shows whatever game.IsFavorited
            // currently holds.
            imgFavIcon.SetFavoriteIcon(game.IsFavorited);
        }

        private void SetViewState()
        {
            txtWins.Text = service.GetLeagueWinsText(standing);
            txtLosses.Text = service.GetLeagueLossesText(standing);
            txtTies.Text = service.GetLeagueTiesText(standing);
            txtHomeTeam.Text = service.GetHomeTeamText(game);
            txtAwayTeam.Text = service.GetAwayTeamText(game);
            SetSchoolLogo(game.HomeSchoolLogo, game.HomeSchoolColor, imgHomeLogo, vwHomeColor);
            SetSchoolLogo(game.AwaySchoolLogo, game.AwaySchoolColor, imgAwayLogo, vwAwayColor);

            // Past games show final scores and hide both the center (favorite) and bottom
            // (location) panels, so their click handlers cannot be reached. Upcoming games show
            // placeholder scores, date, time, location and favorite state, and hide the
            // final-score label. Any other DateType leaves the score, date and panel widgets at
            // their layout defaults.
            if (game.DateType == GameDateType.Past)
            {
                txtHomeScore.Text = service.GetHomeScoreText(game);
                txtAwayScore.Text = service.GetAwayScoreText(game);
                vwCenterPanel.Visibility = ViewStates.Gone;
                vwBottomPanel.Visibility = ViewStates.Gone;
            }
            else if (game.DateType == GameDateType.Upcoming)
            {
                txtHomeScore.Text = service.EmptyScoreText;
                txtAwayScore.Text = service.EmptyScoreText;
                txtLocation.Text = service.GetLocationText(game);
                txtDeparture.Text = service.GetDepartureText(game);
                txtDate.Text = service.GetDateText(game);
                txtTime.Text = service.GetTimeText(game);
                imgFavIcon.SetFavoriteIcon(game.IsFavorited);
                txtFinalScore.Visibility = ViewStates.Gone;
            }
        }

        private void SetSchoolLogo(string url, string color, ImageView imgLogo, RelativeLayout vwColor)
        {
            // With no logo URL, the school color swatch is shown in place of an image.
            if (string.IsNullOrEmpty(url))
            {
                SetSchoolColor(color, vwColor, imgLogo);
                return;
            }

            // If the image helper throws while starting the load, the color swatch is shown
            // instead; no_image is passed as its default drawable.
            try
            {
                imgLogo.SetUrlDrawable(url, Resource.Drawable.no_image);
                vwColor.Visibility = ViewStates.Gone;
                imgLogo.Visibility = ViewStates.Visible;
            }
            catch (Exception)
            {
                SetSchoolColor(color, vwColor, imgLogo);
            }
        }

        private void SetSchoolColor(string color, RelativeLayout vwColor, ImageView imgLogo)
        {
            // The color view's background must be a GradientDrawable for this cast, and the
            // school's color string is converted by the GetColor extension.
            var drawable = (Android.Graphics.Drawables.GradientDrawable)vwColor.Background;
            drawable.SetColor(color.GetColor());
            vwColor.Visibility = ViewStates.Visible;
            imgLogo.Visibility = ViewStates.Gone;
        }

        private void FavoriteGameClicked(object sender, EventArgs e)
        {
            // Local state flips first so the icon updates at once; the published message carries
            // the new state and the game's ApiId for other listeners.
            game.IsFavorited = !game.IsFavorited;
            imgFavIcon.SetFavoriteIcon(game.IsFavorited);
            Messenger.Publish(new GameFavoriteTappedMessage
            {
                ApiGameId = game.ApiId,
                IsFavorited = game.IsFavorited
            });
        }

        private void LocationClicked(object sender, EventArgs e)
        {
            // Does nothing when the service finds no usable address.
            if (!service.HasValidAddress(game)) { return; }

            // Builds a two-line query. For example, Address1 "100 Main St", City "Springfield",
            // State "IL" and Zip "62701" give "100 Main St\nSpringfield, IL 62701".
            var cityStateZip = string.Format("{0}, {1} {2}", game.Facility.City, game.Facility.State, game.Facility.Zip);
            var queryAddress = string.Format("{0}\n{1}", game.Facility.Address1, cityStateZip);
            // Uri.Encode leaves spaces alone because " " is allowed, but encodes the comma and
            // newline; the spaces then become '+'. The example yields
            // "100+Main+St%0ASpringfield%2C+IL+62701".
            var formattedQueryAddress = Android.Net.Uri.Encode(queryAddress, " ").Replace(' ', '+');

            // The map intent is built and started only inside the callback handed to this alert.
            AlertBuilder.CreateAlertView(Activity, "Confirm", "Do you want to open the map for " + game.Facility.Name + "?", AlertResponseType.Neutral,
                () => {
                    // The geo:0,0?q= form asks a maps app to search for the query string rather
                    // than centre on coordinates.
                    var geoUri = Android.Net.Uri.Parse("geo:0,0?q=" + formattedQueryAddress);
                    var mapIntent = new Android.Content.Intent(Android.Content.Intent.ActionView, geoUri);
                    try
                    {
            			// will throw exception if no maps app installed
                        Activity.StartActivity(mapIntent);
                    }
                    catch
                    {
                        AlertView.ShowError("Failed to open map. Do you have a maps application installed?", "OK");
                    }
                }
            ).Show();
        }

        private void GameFavorited(int apiGameId)
        {
            if (game.ApiId != apiGameId) { return; }
            imgFavIcon
                .SetFavoriteIcon(game.IsFavorited);
        }
    }
}
