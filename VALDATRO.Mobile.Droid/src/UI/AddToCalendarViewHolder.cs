/*
 * Drives the schedule's header row, which has a toggle into and out of add-to-calendar mode, a
 * select-all checkbox and a favorite-all star. The holder keeps the three flags itself, and
 * UpdateUI redraws the controls from them, so the state survives when the adapter reinflates the
 * header with the same holder. Each tap changes a flag, redraws, then publishes messages for
 * listeners to act on. An incoming FavoriteAllGamesUpdateUIMessage updates the star without
 * publishing anything back.
 */
using System;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using Torvevik.Core.Common.PubSub;
using Torvevik.Core.Mobile.Droid.UI.ListViewAdapters;
using VALDATRO.Mobile.Apps.Common.Messages;
using VALDATRO.Mobile.Droid.Extensions;

namespace VALDATRO.Mobile.Droid.UI
{
	public class AddToCalendarViewHolder : HeaderListViewCell
	{
		private readonly IMessenger Messenger;

		TextView HeaderTextView;
		RelativeLayout vwAdd;
		TextView txtPlus;
		TextView txtAdd;
		Button btnAdd;
		TextView txtSelectAll;
		ImageView imgCheckbox;

		TextView txtFavAll;
		ImageView imgFavIcon;
		RelativeLayout vwFavContainer;
		/// <summary>
		/// Supplied by the adapter to find the header title view inside whatever layout was
		/// inflated.
		/// </summary>
		Func<View, TextView> GetHeaderTextViewFunc;

		public bool IsInAddMode { get; set; }
		public bool IsSelectAllChecked { get; set; }
		public bool IsAllFavorited { get; set; }

        private Subscription<FavoriteAllGamesUpdateUIMessage> updateFavAllUISubscription;

        /// <summary>
        /// isAllFavorited sets the star state before any view exists, and OnItemBound applies it.
        /// </summary>
        public AddToCalendarViewHolder(Func<View, TextView> getHeaderTextViewFunc, bool isAllFavorited)
        {
            IsAllFavorited = isAllFavorited;
            Messenger = VALDATRO.Mobile.Apps.Common.IoC.Container.GetInstance<IMessenger>();
			GetHeaderTextViewFunc = getHeaderTextViewFunc;
		}

		public override void InitializeViewHolder(View view)
		{
			HeaderTextView = GetHeaderTextViewFunc(view);
			vwAdd = view.FindViewById<RelativeLayout>(Resource.Id.Cal_Add);
			txtPlus = view.FindViewById<TextView>(Resource.Id.Cal_Txt_Plus);
			txtAdd = view.FindViewById<TextView>(Resource.Id.Cal_Txt_Add);
			btnAdd = view.FindViewById<Button>(Resource.Id.Cal_Btn_Add);
			txtSelectAll = view.FindViewById<TextView>(Resource.Id.Cal_Txt_SelectAll);
			imgCheckbox = view.FindViewById<ImageView>(Resource.Id.Cal_Img_SelectAll);

			txtFavAll = view.FindViewById<TextView>(Resource.Id.Cal_Txt_FavAll);
			imgFavIcon = view.FindViewById<ImageView>(Resource.Id.Cal_Img_FavAll);
			vwFavContainer = view.FindViewById<RelativeLayout>(Resource.Id.Cal_Vw_FavAll);

			vwFavContainer.Click += FavoriteAllClicked;

			vwAdd.Click += PlusButtonClicked;
			txtAdd.Click += PlusButtonClicked;
			btnAdd.Click += CalendarButtonClicked;
			txtSelectAll.Click += SelectAllButtonClicked;
			imgCheckbox.Click += SelectAllButtonClicked;

			SetCustomFonts(CustomFonts.OpenSans, txtPlus, txtAdd, txtSelectAll);
			SetCustomFonts(CustomFonts.OpenSansItalic, btnAdd, txtFavAll);

            // The subscription calls SetIsAllFavorited, not FavoriteAllClicked, so an outside
            // update changes the star without publishing FavoriteAllGamesMessage again.
            this.updateFavAllUISubscription = this.Messenger.Subscribe<FavoriteAllGamesUpdateUIMessage>(this, x =>
                {
                    SetIsAllFavorited(x.IsAllFavorited);
                });
            
			// Brings a newly inflated view in line with the flags the holder already holds.
			UpdateUI();
		}

		protected override void OnItemBound()
		{
			// HeaderText comes from the base class when the header is bound.
			HeaderTextView.Text = HeaderText;
			SetIsAllFavorited(IsAllFavorited);
		}

        private void FavoriteAllClicked(object sender, EventArgs e)
        {
            // The flag is flipped first so the published message carries the new state.
            SetIsAllFavorited(!IsAllFavorited);
            Messenger.Publish(new FavoriteAllGamesMessage(IsAllFavorited));
        }

        public void SetIsAllFavorited(bool isAllFavorited)
        {
            IsAllFavorited = isAllFavorited;
            imgFavIcon.SetFavoriteIcon(IsAllFavorited);
        }

		void PlusButtonClicked(object sender, EventArgs e)
		{
			IsInAddMode = !IsInAddMode;

			UpdateUI();

			if (IsInAddMode)
			{
				Messenger.Publish(new EnterCalendarModeMessage());
			}
			else
			{
				Messenger.Publish(new ExitCalendarModeMessage());
			}
		}

		/// <summary>
		/// Finishing a selection leaves add mode and clears select-all locally. It then publishes
		/// in order: add the selected games, exit calendar mode, and deselect all.
		/// </summary>
		void CalendarButtonClicked(object sender, EventArgs e)
		{
			IsInAddMode = false;
			IsSelectAllChecked = false;
			UpdateUI();

			Messenger.Publish(new AddToCalendarMessage());
			Messenger.Publish(new ExitCalendarModeMessage());
			Messenger.Publish(new CalendarSelectAllMessage { SelectAll = false });
		}

		void SelectAllButtonClicked(object sender, EventArgs e)
		{
			// Same order as the other taps: flip the flag, redraw, then tell listeners the new
			// value.
			IsSelectAllChecked = !IsSelectAllChecked;
			UpdateUI();

			Messenger.Publish(new CalendarSelectAllMessage { SelectAll = IsSelectAllChecked });
		}

		void UpdateUI()
		{
			if (IsInAddMode)
			{
				txtPlus.Text = "X";
				txtAdd.Visibility = ViewStates.Gone;
				btnAdd.Visibility = ViewStates.Visible;
				txtSelectAll.Visibility = ViewStates.Visible;
				imgCheckbox.Visibility = ViewStates.Visible;
			}
			else
			{
				txtPlus.Text = "+";
				txtAdd.Visibility = ViewStates.Visible;
				btnAdd.Visibility = ViewStates.Gone;
				txtSelectAll.Visibility = ViewStates.Gone;
				imgCheckbox.Visibility = ViewStates.Gone;
			}

			// This runs in both branches, so the checkbox image matches the flag even while
			// hidden.
			imgCheckbox.SetSelectAllImage(IsSelectAllChecked);
		}

		/// <summary>
		/// Draws a blurred black shadow from the source's alpha channel at the offsets ExtractAlpha
		/// reports, frees that alpha bitmap, then draws the source at the origin on top.
		/// </summary>
		Bitmap ApplyShadow(Bitmap src)
		{
			// Adds 96 px to each dimension, leaving room for the 15 px blur offset that
			// ExtractAlpha returns in offsetXY.
			var output = Bitmap.CreateBitmap(src.Width + 96, src.Height + 96, Bitmap.Config.Argb8888);
			var canvas = new Canvas(output);
			canvas.DrawColor(Color.Black, PorterDuff.Mode.Clear);

			var paint = new Paint();
			paint.SetMaskFilter(new BlurMaskFilter(15, BlurMaskFilter.Blur.Normal));
			int[] offsetXY = new int[2];
			var alphaBitmap = src.ExtractAlpha(paint, offsetXY);
			var shadowPaint = new Paint();
			shadowPaint.Color = Color.Black;
			canvas.DrawBitmap(alphaBitmap, offsetXY[0], offsetXY[1], shadowPaint);
			alphaBitmap.Recycle();
			canvas.DrawBitmap(src, 0, 0, null);
			return output;
		}
	}
}
