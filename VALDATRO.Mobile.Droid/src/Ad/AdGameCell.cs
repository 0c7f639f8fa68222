/*
 * Renders one game in a list row: the date, team names, scores, a logo or colour swatch for each
 * side, and three edit buttons. InitializeViewHolder looks up the views once and wires each button
 * to publish an edit message through the messenger. OnItemBound fills those views from CurrentItem
 * each time an item is bound. On every bind it recomputes the bold winner styling and the button
 * states from the game's scores, LowScoreWins flag, date type and postponed flag. The two grey
 * text colours are cached in static fields shared by all cells.
 */
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Widget;
using Android.Views;

using Torvevik.Core.Common.Mediator;
using Torvevik.Core.Common.PubSub;
using Torvevik.Core.Mobile.Common.UI;
using Torvevik.Core.Mobile.Droid.Configuration;
using Torvevik.Core.Mobile.Droid.UI.ListViewAdapters;

using static VALDATRO.Mobile.Apps.Common.IoC;
using VALDATRO.Mobile.Apps.Common.Messages;
using VALDATRO.Mobile.Apps.Common.Services;
using VALDATRO.Mobile.Common.Features.Games;
using VALDATRO.Mobile.Common.Helpers;
using VALDATRO.Mobile.Droid.UI;
using VALDATRO.Mobile.Droid.Common;

namespace VALDATRO.Mobile.Droid.Ad
{
    public class AdGameCell : BaseListViewCell<GameDto>
    {
        readonly IMessenger Messenger;
        readonly GameCellService cellService;


        RelativeLayout vwHomeColor;
        RelativeLayout vwAwayColor;

        ImageView imgHomeLogo;
        ImageView imgAwayLogo;

        TextView txtDateTime;
        TextView txtHomeName;
        TextView txtAwayName;
        TextView txtHomeScore;
        TextView txtAwayScore;

        Button btnEditScore;
        Button btnEditRecap;
        Button btnEditEvent;
        /// <summary>
        /// Cached text colours shared by every cell. A default Color has alpha 0, which the
        /// LightGray and DarkGray getters treat as not yet loaded.
        /// </summary>
        static Android.Graphics.Color lightGray;
        static Android.Graphics.Color darkGray;


        /// <summary>
        /// Both services are resolved from the IoC container once per cell instance, so the click
        /// handlers and OnItemBound reuse them without further lookups.
        /// </summary>
        public AdGameCell()
        {
            Messenger = Container.GetInstance<IMessenger>();
            cellService = Container.GetInstance<GameCellService>();
        }

        public override int GetLayoutId()
        {
            return Resource.Layout.CellDisplayGame;
        }

        public override void InitializeViewHolder(View view)
        {
            vwHomeColor = view.FindViewById<RelativeLayout>(Resource.Id.vwHomeColor);
            vwAwayColor = view.FindViewById<RelativeLayout>(Resource.Id.vwAwayColor);

            imgHomeLogo = view.FindViewById<ImageView>(Resource.Id.imgHomeLogo);
            imgAwayLogo = view.FindViewById<ImageView>(Resource.Id.imgAwayLogo);

            txtDateTime = view.FindViewById<TextView>(Resource.Id.txtDateTime);
            txtHomeName = view.FindViewById<TextView>(Resource.Id.txtHomeName);
            txtAwayName = view.FindViewById<TextView>(Resource.Id.txtAwayName);
            txtHomeScore = view.FindViewById<TextView>(Resource.Id.txtHomeScore);
            txtAwayScore = view.FindViewById<TextView>(Resource.Id.txtAwayScore);

            btnEditScore = view.FindViewById<Button>(Resource.Id.btnEditScore);
            btnEditRecap = view.FindViewById<Button>(Resource.Id.btnEditRecap);
            btnEditEvent = view.FindViewById<Button>(Resource.Id.btnEditEvent);

            // The button is made non-focusable but still clickable, so it does not take focus away
            // from the list row around it. The same three settings are repeated for each button.
            btnEditScore.Focusable = false;
            btnEditScore.FocusableInTouchMode = false;
            btnEditScore.Clickable = true;
            // The handler reads CurrentItem when the click happens, not when it is attached, so
            // the message carries whichever game is bound at that moment. Attaching the handlers
            // here rather than in OnItemBound avoids adding another handler on every bind.
            btnEditScore.Click += (sender, e) =>
            {
                Messenger.Publish(new EditScoreMessage()
                {
                    Game = CurrentItem,
                });
            };

            btnEditRecap.Focusable = false;
            btnEditRecap.FocusableInTouchMode = false;
            btnEditRecap.Clickable = true;
            btnEditRecap.Click += (sender, e) =>
            {
                Messenger.Publish(new EditRecapMessage()
                {
                    Game = CurrentItem,
                });
            };

            btnEditEvent.Focusable = false;
            btnEditEvent.FocusableInTouchMode = false;
            btnEditEvent.Clickable = true;
            btnEditEvent.Click += (sender, e) =>
            {
                Messenger.Publish(new EditEventMessage()
                {
                    Game = CurrentItem,
                });
            };

            // Names, scores and buttons start in the regular weight. OnItemBound may later switch
            // names and scores to bold; the date text is left out.
            SetCustomFonts(CustomFonts.OpenSans,txtHomeName, txtAwayName, txtHomeScore, txtAwayScore, btnEditScore, btnEditRecap, btnEditEvent);
        }

        protected override void OnItemBound()
        {
            // The date text is reassigned on every bind before the addendum is appended for
            // postponed games, so an addendum from an earlier game does not pile up.
            txtDateTime.Text = cellService.GetDateTimeText(CurrentItem);

            if(CurrentItem.IsPostponed)
            {
                txtDateTime.Text += cellService.PostponedAddendum;
            }
            
            txtHomeName.Text = cellService.GetHomeTeamText(CurrentItem);
            txtAwayName.Text = cellService.GetAwayTeamText(CurrentItem);

            txtHomeScore.Text = cellService.GetHomeScoreText(CurrentItem);
            txtAwayScore.Text = cellService.GetAwayScoreText(CurrentItem);

            // Each side ends up showing either the downloaded logo or the colour swatch, with the
            // other view hidden.
            SetSchoolLogo(CurrentItem.HomeSchoolLogo, CurrentItem.HomeSchoolColor, imgHomeLogo, vwHomeColor);
            SetSchoolLogo(CurrentItem.AwaySchoolLogo, CurrentItem.AwaySchoolColor, imgAwayLogo, vwAwayColor);

            // Winner styling needs both scores; if either is missing, both sides are reset to
            // regular weight. With LowScoreWins false, home 21 and away 14 bolds home; with
            // LowScoreWins true the same scores bold away. Equal scores bold both sides. Every
            // branch sets both sides, so a weight left by an earlier bind does not carry over.
            if (CurrentItem.HomeScoreDecimal.HasValue && CurrentItem.AwayScoreDecimal.HasValue)
            {
                if (CurrentItem.HomeScoreDecimal.Value > CurrentItem.AwayScoreDecimal.Value && !CurrentItem.LowScoreWins)
                {
                    //home won
                    //make home bold and away not bold
                    BoldHomeTeam();
                    UnboldAwayTeam();
                }
                else if(CurrentItem.HomeScoreDecimal.Value > CurrentItem.AwayScoreDecimal.Value && CurrentItem.LowScoreWins)
                {
                    UnboldHomeTeam();
                    BoldAwayTeam();
                }
                else if (CurrentItem.HomeScoreDecimal.Value < CurrentItem.AwayScoreDecimal.Value && !CurrentItem.LowScoreWins)
                {
                    //away won
                    UnboldHomeTeam();
                    BoldAwayTeam();
                }
                else if (CurrentItem.HomeScoreDecimal.Value < CurrentItem.AwayScoreDecimal.Value && CurrentItem.LowScoreWins)
                {
                    //home won
                    BoldHomeTeam();
                    UnboldAwayTeam();
                }
                else if (CurrentItem.HomeScoreDecimal.Value == CurrentItem.AwayScoreDecimal.Value)
                {
                    //tie
                    BoldHomeTeam();
                    BoldAwayTeam();
                }
            }
            else
            {
                //no scores on cell
                UnboldHomeTeam();
                UnboldAwayTeam();
            }

            // The event can be edited only for upcoming games, the score only for past games that
            // were not postponed, and the recap for any past game. Disabled buttons get background
            // alpha 175 of 255 and light grey text; enabled ones get full alpha and the ink
            // colour.
            btnEditEvent.Enabled = CurrentItem.DateType == GameDateType.Upcoming;
            btnEditEvent.Background.Alpha = btnEditEvent.Enabled ? 255 : 175;
            btnEditEvent.SetTextColor(btnEditEvent.Enabled ? DarkGray : LightGray);

            btnEditScore.Enabled = CurrentItem.DateType == GameDateType.Past && (!CurrentItem.IsPostponed);
            btnEditScore.Background.Alpha = btnEditScore.Enabled ? 255 : 175;
            btnEditScore.SetTextColor(btnEditScore.Enabled ? DarkGray : LightGray);

            //there's something about the onclick button layout xml not working and forcing this, usually sometime after scrolling
            btnEditRecap.SetBackgroundResource(Resource.Drawable.csl_btn_valdatro_primary);

            // Alpha is applied after the background was reset just above, so it acts on the newly
            // set drawable rather than the replaced one.
            btnEditRecap.Enabled = CurrentItem.DateType == GameDateType.Past;
            btnEditRecap.Background.Alpha = btnEditRecap.Enabled ? 255 : 175;
            btnEditRecap.SetTextColor(btnEditRecap.Enabled ? DarkGray : LightGray);
        }

        /// <summary>
        /// Falls back to the colour swatch when the URL is null or empty, or when the image helper
        /// call itself throws.
        /// </summary>
        private void SetSchoolLogo(string url, string color, ImageView imgLogo, RelativeLayout vwColor)
        {
            if (string.IsNullOrEmpty(url))
            {
                SetSchoolColor(color, vwColor, imgLogo);
            }
            else
            {
                try
                {
                    // The app icon is the placeholder while the image downloads. If the call
                    // throws, the colour swatch is shown instead.
                    Koush.UrlImageViewHelper.SetUrlDrawable(imgLogo, url, Resource.Drawable.appicon);
                    vwColor.Visibility = ViewStates.Gone;
                    imgLogo.Visibility = ViewStates.Visible;
                }
                catch
                {
                    SetSchoolColor(color, vwColor, imgLogo);
                }
            }
        }

        /// <summary>
        /// Precondition: the colour view's background must be a GradientDrawable, or the cast
        /// throws. SetColor changes only the fill, so the drawable's shape from the layout is kept.
        /// </summary>
        private void SetSchoolColor(string color, RelativeLayout vwColor, ImageView imgLogo)
        {
            ((GradientDrawable)vwColor.Background).SetColor(AndroidColorStringConverter.GetColor(color));
            vwColor.Visibility = ViewStates.Visible;
            imgLogo.Visibility = ViewStates.Gone;
        }

        /// <summary>
        /// Each of these four helpers sets the font on a side's name and score together, so the two
        /// always share a weight.
        /// </summary>
        private void BoldHomeTeam()
        {
            SetCustomFonts(CustomFonts.OpenSansBold, txtHomeName, txtHomeScore);
        }

        private void UnboldHomeTeam()
        {
            SetCustomFonts(CustomFonts.OpenSans, txtHomeName, txtHomeScore);
        }

        private void BoldAwayTeam()
        {
            SetCustomFonts(CustomFonts.OpenSansBold, txtAwayName, txtAwayScore);
        }

        private void UnboldAwayTeam()
        {
            SetCustomFonts(CustomFonts.OpenSans, txtAwayName, txtAwayScore);
        }


        /// <summary>
        /// Loads the grey from app resources on first use and keeps it for all cells. Because alpha
        /// 0 means not loaded, a colour resource with zero alpha would be fetched again on every
        /// access.
        /// </summary>
        private static Android.Graphics.Color LightGray
        {
            get
            {
                if (lightGray.A == 0)
                {
                    lightGray = AppState.Application.Resources.GetColor(Resource.Color.ValdatroColorGray);
                }
                return lightGray;
            }
        }

        /// <summary>
        /// Same lazy cache as LightGray, for the ink colour used on enabled buttons.
        /// </summary>
        private static Android.Graphics.Color DarkGray
        {
            get
            {
                if (darkGray.A == 0)
                {
                    darkGray = AppState.Application.Resources.GetColor(Resource.Color.ValdatroColorInk);
                }
                return darkGray;
            }
        }
    }
}
