/*
 * Binds one game to a list row that switches between an upcoming layout and a result layout by the
 * game's date type. Both layouts share the team names, the logos or color swatches, the date, the
 * time and the optional calendar checkbox, all filled through the game cell service. Upcoming
 * games add a favorite toggle and the postponed note; other games show scores and bold whichever
 * sides the service picks. Click handlers flip flags on CurrentItem, and the favorite tap also
 * publishes a message. Each branch sets backgrounds, visibility and fonts for both sides, so a
 * reused row carries nothing over.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using VALDATRO.Mobile.Apps.Common.Messages;
using VALDATRO.Mobile.Common.Features.Games;
using VALDATRO.Mobile.Droid.UI;
using static VALDATRO.Mobile.Apps.Common.IoC;
using Torvevik.Core.Common.PubSub;
using Torvevik.Core.Mobile.Droid.UI.ListViewAdapters;
using Torvevik.Core.Mobile.Droid.Configuration;
using VALDATRO.Mobile.Droid.Extensions;
using VALDATRO.Mobile.Common.Helpers;
using VALDATRO.Mobile.Apps.Common.Services;

namespace VALDATRO.Mobile.Droid.Cells
{
	public class GameCell : BaseListViewCell<GameDto>
	{
		readonly IMessenger Messenger;
		readonly GameCellService cellService;

		LinearLayout vwContainer;
		View vwTeamBar;
		RelativeLayout vwHomeColor;
		RelativeLayout vwAwayColor;
		ImageView imgHomeLogo;
		ImageView imgAwayLogo;
		TextView txtDate;
		TextView txtTime;
		TextView txtHomeName;
		TextView txtAwayName;
		TextView txtHomeScore;
		TextView txtAwayScore;
		ImageView imgFavIcon;
		LinearLayout vwScoreContainer;
		LinearLayout vwFavContainer;
		RelativeLayout vwCheckboxContainer;
		ImageView imgCheckbox;

		/// <summary>
		/// Cached colors filled on first access by LightGray and DarkGray; a default Color has
		/// alpha 0, which marks a value as not yet loaded.
		/// </summary>
		static Color lightGray;
		static Color darkGray;

		public GameCell()
		{
			Messenger = Container.GetInstance<IMessenger>();
			cellService = Container.GetInstance<GameCellService>();
		}

		public override int GetLayoutId()
		{
			return Resource.Layout.GameCell;
		}

		public override void InitializeViewHolder(View view)
		{
			vwContainer = view.FindViewById<LinearLayout>(Resource.Id.LinearContainer);
			vwTeamBar = view.FindViewById<View>(Resource.Id.ViewTeamBar);
			vwHomeColor = view.FindViewById<RelativeLayout>(Resource.Id.RelativeHomeColor);
			vwAwayColor = view.FindViewById<RelativeLayout>(Resource.Id.RelativeAwayColor);
			imgHomeLogo = view.FindViewById<ImageView>(Resource.Id.ImageHomeSchoolLogo);
			imgAwayLogo = view.FindViewById<ImageView>(Resource.Id.ImageAwaySchoolLogo);
			txtDate = view.FindViewById<TextView>(Resource.Id.TextDate);
			txtTime = view.FindViewById<TextView>(Resource.Id.TextTime);
			txtHomeName = view.FindViewById<TextView>(Resource.Id.TextHomeName);
			txtAwayName = view.FindViewById<TextView>(Resource.Id.TextAwayName);
			txtHomeScore = view.FindViewById<TextView>(Resource.Id.TextHomeScore);
			txtAwayScore = view.FindViewById<TextView>(Resource.Id.TextAwayScore);
			imgFavIcon = view.FindViewById<ImageView>(Resource.Id.ImageFavIcon);
			vwScoreContainer = view.FindViewById<LinearLayout>(Resource.Id.LinearScoreContainer);
			vwFavContainer = view.FindViewById<LinearLayout>(Resource.Id.LinearFavContainer);
			vwCheckboxContainer = view.FindViewById<RelativeLayout>(Resource.Id.RelativeCheckboxContainer);
			imgCheckbox = view.FindViewById<ImageView>(Resource.Id.ImageCheckbox);

			// Reads CurrentItem at tap time, flips the favorite flag, redraws the icon and
			// publishes the new state with the game's ApiId.
			vwFavContainer.Click += (sender, e) => {
				CurrentItem.IsFavorited = !CurrentItem.IsFavorited;
				imgFavIcon.SetFavoriteIcon(CurrentItem.IsFavorited);
				Messenger.Publish(new GameFavoriteTappedMessage() {
					ApiGameId = CurrentItem.ApiId,
					IsFavorited = CurrentItem.IsFavorited
				});
		    };

            // Only the item's selection flag and the checkbox image change; nothing is published.
            vwCheckboxContainer.Click += (sender, e) =>
            {
				CurrentItem.IsSelectedForCalendar = !CurrentItem.IsSelectedForCalendar;
				imgCheckbox.SetBlueCheckboxImage(CurrentItem.IsSelectedForCalendar);
            };

			// Names and scores start in the regular font; OnItemBound switches them side by side
			// for games that are not upcoming.
			SetCustomFonts(CustomFonts.OpenSans, txtHomeName, txtAwayName, txtHomeScore, txtAwayScore, txtTime);
			SetCustomFonts(CustomFonts.OpenSansBold, txtDate);
		}

		protected override void OnItemBound()
		{
			imgFavIcon.SetFavoriteIcon(CurrentItem.IsFavorited);
			txtHomeName.Text = cellService.GetHomeTeamText(CurrentItem);
			txtAwayName.Text = cellService.GetAwayTeamText(CurrentItem);

			SetSchoolLogo(CurrentItem.HomeSchoolLogo, CurrentItem.HomeSchoolColor, imgHomeLogo, vwHomeColor);
			SetSchoolLogo(CurrentItem.AwaySchoolLogo, CurrentItem.AwaySchoolColor, imgAwayLogo, vwAwayColor);

			txtDate.Text = cellService.GetDateText(CurrentItem);
			txtTime.Text = " - " + cellService.GetTimeText(CurrentItem);
			vwTeamBar.SetBackgroundColor(AndroidColorStringConverter.GetColor(CurrentItem.HomeSchoolColor));

			// Set in both branches so a reused row never keeps the checkbox of a previous game.
			if (CurrentItem.IsInCalendarMode)
			{
				vwCheckboxContainer.Visibility = ViewStates.Visible;
				imgCheckbox.SetBlueCheckboxImage(CurrentItem.IsSelectedForCalendar);
			}
			else
			{
				vwCheckboxContainer.Visibility = ViewStates.Gone;
			}

			// Any date type other than Upcoming takes the result layout with scores.
			if (CurrentItem.DateType == GameDateType.Upcoming)
			{
				vwContainer.SetBackgroundResource(Resource.Drawable.snow);
				// The postponed note is added only for upcoming games, appended after the time
				// text set above.
				if (CurrentItem.IsPostponed)
				{
					txtTime.Text += cellService.PostponedAddendum;
				}
				vwScoreContainer.Visibility = ViewStates.Gone;
				vwFavContainer.Visibility = ViewStates.Visible;
				// Both sides are unbolded because the row may last have shown a result with a
				// bolded side.
				UnboldHomeTeam();
				UnboldAwayTeam();
			}
			else
			{
				vwContainer.SetBackgroundResource(Resource.Drawable.white);
				txtHomeScore.Text = cellService.GetHomeScoreText(CurrentItem);
				txtAwayScore.Text = cellService.GetAwayScoreText(CurrentItem);
				vwScoreContainer.Visibility = ViewStates.Visible;
				vwFavContainer.Visibility = ViewStates.Gone;

                // The service decides each side on its own, so both sides, one side or neither can
                // end up bold.
                if (cellService.ShouldBoldHomeTeam(CurrentItem))
                {
                    BoldHomeTeam();
                }
                else
                {
                    UnboldHomeTeam();
                }

                if (cellService.ShouldBoldAwayTeam(CurrentItem))
                {
                    BoldAwayTeam();
                }
                else
                {
                    UnboldAwayTeam();
                }
			}
		}

		/// <summary>
		/// Shows the logo from url, or the color swatch when url is null or empty or the image
		/// helper throws; both paths set the visibility of the logo and the swatch so only one of
		/// them shows.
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
					Koush.UrlImageViewHelper.SetUrlDrawable(imgLogo, url, Resource.Drawable.loading);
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
		/// Fills the swatch with the parsed color, shows it and hides the logo; the swatch's
		/// background must be a GradientDrawable for SetColor to be reached.
		/// </summary>
		private void SetSchoolColor(string color, RelativeLayout vwColor, ImageView imgLogo)
		{
			(vwColor.Background as GradientDrawable).SetColor(AndroidColorStringConverter.GetColor(color));
			vwColor.Visibility = ViewStates.Visible;
			imgLogo.Visibility = ViewStates.Gone;
		}

		/// <summary>
		/// Each side's name and score change font together, so a side's name and its score always
		/// share the same weight.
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
		/// Loads light_gray from the application resources on the first read and returns the cached
		/// value after that.
		/// </summary>
		private static Color LightGray
		{
			get
			{
				if (lightGray.A == 0)
				{
					lightGray = AppState.Application.Resources.GetColor(Resource.Color.light_gray);
				}
				return lightGray;
			}
		}

		/// <summary>
		/// Loads dark_gray the same way, using the alpha-0 default as the not-loaded marker.
		/// </summary>
		private static Color DarkGray
		{
			get
			{
				if (darkGray.A == 0)
				{
					darkGray = AppState.Application.Resources.GetColor(Resource.Color.dark_gray);
				}
				return darkGray;
			}
		}
	}
}
