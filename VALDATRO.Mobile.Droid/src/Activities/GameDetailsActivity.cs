using System;
using System.Collections.Generic;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Widget;
using Torvevik.Core.Common.PubSub;
using VALDATRO.Mobile.Apps.Common.Messages;
using VALDATRO.Mobile.Apps.Common.Services;
using VALDATRO.Mobile.Common.Features.Games;
using VALDATRO.Mobile.Common.Features.Standings;
using VALDATRO.Mobile.Droid.Social;
using VALDATRO.Mobile.Droid.TeamFragments;
using static VALDATRO.Mobile.Apps.Common.IoC;

namespace VALDATRO.Mobile.Droid.Activities
{
	/// <summary>
	/// One game's scoreboard card, where the user favourites the game or opens its venue, plus
	/// sharing. The schedule that opens it sets Game, and Standing when it knows the team's.
	/// </summary>
	[Activity(Label = "Game Details", ScreenOrientation = ScreenOrientation.Portrait)]
	public class GameDetailsActivity : BaseToolbarActivity
	{
		public static GameDto Game;
		public static StandingDto Standing;

		GameDto game;
		Button btnShare;
		Subscription<GameFavoriteTappedMessage> favoriteGameSubscription;
		readonly GameShareService shareService;

		public GameDetailsActivity() : base(Resource.Layout.activity_game_details)
		{
			shareService = Container.GetInstance<GameShareService>();
		}

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			SupportActionBar.SetDisplayHomeAsUpEnabled(true);
			ToolbarTitle.Text = "Game Details";

			// The opener clears the statics when it resumes, so the game is kept here.
			game = Game;
			SupportFragmentManager.BeginTransaction()
				.Replace(Resource.Id.game_details_scoreboard, TeamScoreboardFragment.NewInstance(game, Standing))
				.Commit();

			btnShare = FindViewById<Button>(Resource.Id.btn_share);
			SetCustomFonts(CustomFonts.OpenSans, btnShare);
		}

		protected override void OnResume()
		{
			base.OnResume();
			btnShare.Click += ShareClicked;
			favoriteGameSubscription = Messenger.Subscribe<GameFavoriteTappedMessage>(this, x => GameFavorites.Mark(HttpMediator, new List<int> { x.ApiGameId }, x.IsFavorited, null));
		}

		protected override void OnPause()
		{
			base.OnPause();
			btnShare.Click -= ShareClicked;
			Messenger.Unsubscribe(favoriteGameSubscription);
		}

		void ShareClicked(object sender, EventArgs e)
		{
			ShareDialog.Show(this, shareService.MenuTitle, shareService.ShareTitle, shareService.GetShareDescription(game));
		}
	}
}
