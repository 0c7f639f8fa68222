/*
 * Binds one game to a list row in calendar form: sport icon and name, both teams with a logo or
 * color swatch, date and time, a favorite toggle and an optional calendar checkbox. Team, date and
 * time strings come from the shared game cell service. InitializeViewHolder finds the views and
 * attaches the click handlers, and OnItemBound fills the views from CurrentItem. Tapping the
 * favorite area flips the item's flag and publishes a message through the messenger. Tapping the
 * checkbox only flips the item's selection flag.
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
using VALDATRO.Mobile.Droid.Extensions;
using VALDATRO.Mobile.Common.Helpers;
using VALDATRO.Mobile.Apps.Common.Services;

namespace VALDATRO.Mobile.Droid.Cells
{
	public class CalendarCell : BaseListViewCell<GameDto>
	{
		/// <summary>
		/// Resolved from the IoC container in the constructor and used only to publish favorite
		/// changes.
		/// </summary>
		readonly IMessenger Messenger;
		readonly GameCellService cellService;

		View vwTeamBar;
		TextView txtSport;
		ImageView imgSport;
		RelativeLayout vwHomeColor;
		RelativeLayout vwAwayColor;
		ImageView imgHomeLogo;
		ImageView imgAwayLogo;
		TextView txtDate;
		TextView txtTime;
		TextView txtHomeName;
		TextView txtAwayName;
		ImageView imgFavIcon;
		LinearLayout vwFavContainer;
		RelativeLayout vwCheckboxContainer;
		ImageView imgCheckbox;

		public CalendarCell()
		{
			Messenger = Container.GetInstance<IMessenger>();
			cellService = Container.GetInstance<GameCellService>();
		}

		public override int GetLayoutId()
		{
			return Resource.Layout.CalendarCell;
		}

		public override void InitializeViewHolder(View view)
		{
			vwTeamBar = view.FindViewById<View>(Resource.Id.ViewTeamBar);
			txtSport = view.FindViewById<TextView>(Resource.Id.TextSport);
			imgSport = view.FindViewById<ImageView>(Resource.Id.ImageSportIcon);
			vwHomeColor = view.FindViewById<RelativeLayout>(Resource.Id.RelativeHomeColor);
			vwAwayColor = view.FindViewById<RelativeLayout>(Resource.Id.RelativeAwayColor);
			imgHomeLogo = view.FindViewById<ImageView>(Resource.Id.ImageHomeSchoolLogo);
			imgAwayLogo = view.FindViewById<ImageView>(Resource.Id.ImageAwaySchoolLogo);
			txtDate = view.FindViewById<TextView>(Resource.Id.TextDate);
			txtTime = view.FindViewById<TextView>(Resource.Id.TextTime);
			txtHomeName = view.FindViewById<TextView>(Resource.Id.TextHomeName);
			txtAwayName = view.FindViewById<TextView>(Resource.Id.TextAwayName);
			imgFavIcon = view.FindViewById<ImageView>(Resource.Id.ImageFavIcon);
			vwFavContainer = view.FindViewById<LinearLayout>(Resource.Id.LinearFavContainer);
			vwCheckboxContainer = view.FindViewById<RelativeLayout>(Resource.Id.RelativeCheckboxContainer);
			imgCheckbox = view.FindViewById<ImageView>(Resource.Id.ImageCheckbox);

			// The handler reads CurrentItem when it fires, so it acts on whichever game is bound
			// at tap time. The icon is redrawn at once, and the message carries the game's ApiId
			// with the new state; a game that was not a favorite publishes IsFavorited = true.
			vwFavContainer.Click += (sender, e) =>
			{
				CurrentItem.IsFavorited = !CurrentItem.IsFavorited;
				imgFavIcon.SetFavoriteIcon(CurrentItem.IsFavorited);
				Messenger.Publish(new GameFavoriteTappedMessage()
				{
					ApiGameId = CurrentItem.ApiId,
					IsFavorited = CurrentItem.IsFavorited
				});
			};

            // Only the item's flag and the checkbox image change here; no message is published, so
            // the selection lives on the bound item.
            vwCheckboxContainer.Click += (sender, e) =>
            {
				CurrentItem.IsSelectedForCalendar = !CurrentItem.IsSelectedForCalendar;
				imgCheckbox.SetBlueCheckboxImage(CurrentItem.IsSelectedForCalendar);
			};

			SetCustomFonts(CustomFonts.OpenSans, txtHomeName, txtAwayName, txtSport, txtTime);
			SetCustomFonts(CustomFonts.OpenSansBold, txtDate);
		}

		protected override void OnItemBound()
		{
			imgSport.SetImageResource(CurrentItem.TeamTypeName.GetSportIcon());
			txtSport.Text = CurrentItem.TeamTypeName;
			imgFavIcon.SetFavoriteIcon(CurrentItem.IsFavorited);
			txtHomeName.Text = cellService.GetHomeTeamText(CurrentItem);
			txtAwayName.Text = cellService.GetAwayTeamText(CurrentItem);

			SetSchoolLogo(CurrentItem.HomeSchoolLogo, CurrentItem.HomeSchoolColor, imgHomeLogo, vwHomeColor);
			SetSchoolLogo(CurrentItem.AwaySchoolLogo, CurrentItem.AwaySchoolColor, imgAwayLogo, vwAwayColor);

			txtDate.Text = cellService.GetDateText(CurrentItem);
			// The time gets a leading " - " so it reads as a continuation of the date shown in the
			// neighbouring view.
			txtTime.Text = " - " + cellService.GetTimeText(CurrentItem);
			vwTeamBar.SetBackgroundColor(AndroidColorStringConverter.GetColor(CurrentItem.HomeSchoolColor));

			// Visibility is set in both branches because a reused row may still show the checkbox
			// of a previous game.
			if (CurrentItem.IsInCalendarMode)
			{
				vwCheckboxContainer.Visibility = ViewStates.Visible;
				imgCheckbox.SetBlueCheckboxImage(CurrentItem.IsSelectedForCalendar);
			}
			else
			{
				vwCheckboxContainer.Visibility = ViewStates.Gone;
			}

			// The addendum is appended to the time text assigned above, so it always follows the
			// time.
			if (CurrentItem.IsPostponed)
			{
				txtTime.Text += cellService.PostponedAddendum;
			}
		}

		/// <summary>
		/// Shows the school's logo from url, or falls back to a flat color swatch when url is null
		/// or empty or the image helper throws; both branches set the visibility of the logo and
		/// the swatch so only one of them shows.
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
					// The loading drawable is shown as a placeholder while the image is fetched.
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
		/// background in the layout must be a GradientDrawable for SetColor to be reached.
		/// </summary>
		private void SetSchoolColor(string color, RelativeLayout vwColor, ImageView imgLogo)
		{
			(vwColor.Background as GradientDrawable).SetColor(AndroidColorStringConverter.GetColor(color));
			vwColor.Visibility = ViewStates.Visible;
			imgLogo.Visibility = ViewStates.Gone;
		}
	}
}
