/*
 * Shows one team's line in a standings table: rank and school, then wins, losses, ties, win
 * percentage and points for and against. ShowOverallMode on the item picks overall or league
 * figures. The row is bold when the item's team id equals the current team id. The isBold field
 * remembers the row's current font, so fonts are reapplied only when that state changes.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Torvevik.Core.Mobile.Droid.UI.ListViewAdapters;
using VALDATRO.Mobile.Common.Features.Standings;
using VALDATRO.Mobile.Common.Helpers;
using VALDATRO.Mobile.Droid.UI;

namespace VALDATRO.Mobile.Droid.Cells
{
	public class TeamStandingCell : BaseListViewCell<StandingDto>
	{
	    /// <summary>
	    /// False matches the regular font set in InitializeViewHolder; only BoldRow and UnboldRow
	    /// change it.
	    /// </summary>
	    bool isBold;

		TextView txtSchool;
		TextView txtWins;
		TextView txtLosses;
		TextView txtTies;
		TextView txtPct;
		TextView txtPf;
		TextView txtPa;

		public override int GetLayoutId()
		{
			return Resource.Layout.TeamStandingCell;
		}

		public override void InitializeViewHolder(View view)
		{
			txtSchool = view.FindViewById<TextView>(Resource.Id.TextSchool);
			txtWins = view.FindViewById<TextView>(Resource.Id.TextWins);
			txtLosses = view.FindViewById<TextView>(Resource.Id.TextLosses);
			txtTies = view.FindViewById<TextView>(Resource.Id.TextTies);
			txtPct = view.FindViewById<TextView>(Resource.Id.TextPct);
			txtPf = view.FindViewById<TextView>(Resource.Id.TextPF);
			txtPa = view.FindViewById<TextView>(Resource.Id.TextPA);

            SetCustomFonts(CustomFonts.OpenSans, txtSchool, txtWins, txtLosses, txtTies, txtPct, txtPf, txtPa);
		}

		protected override void OnItemBound()
        {
            // A ranking of 0 shows a dash instead of a number: ranking 3 puts "3. " before the
            // shortened school name, and ranking 0 puts "— " before it.
            var label = (CurrentItem.Ranking == 0) ? "— " + CurrentItem.SchoolName.Shorten() : CurrentItem.Ranking + ". " + CurrentItem.SchoolName.Shorten();
            txtSchool.Text = label;
            // Both branches fill every column, so switching modes never leaves stale numbers in a
            // reused row.
            if (CurrentItem.ShowOverallMode)
			{
                txtWins.Text = CurrentItem.OverallWins.ToString();
                txtLosses.Text = CurrentItem.OverallLosses.ToString();
                txtTies.Text = CurrentItem.OverallTies.ToString();
                txtPct.Text = CurrentItem.OverallWinPct;
                txtPf.Text = CurrentItem.OverallPointsFor.ToString();
                txtPa.Text = CurrentItem.OverallPointsAgainst.ToString();
			}
			else
			{
                txtWins.Text = CurrentItem.LeagueWins.ToString();
                txtLosses.Text = CurrentItem.LeagueLosses.ToString();
                txtTies.Text = CurrentItem.LeagueTies.ToString();
                txtPct.Text = CurrentItem.LeagueWinPct;
                txtPf.Text = CurrentItem.LeaguePointsFor.ToString();
                txtPa.Text = CurrentItem.LeaguePointsAgainst.ToString();
			}

            // A reused row keeps the font of its previous item, and isBold records that font, so
            // fonts change only when the row moves between bold and regular.
            if (CurrentItem.ApiTeamId == CurrentItem.CurrentTeamId)
            {
                if (!this.isBold)
                {
                    this.BoldRow();
                }
            }
            else
            {
                if (this.isBold)
                {
                    this.UnboldRow();
                }
            }
		}

		private void BoldRow()
		{
			SetCustomFonts(CustomFonts.OpenSansBold, txtSchool, txtWins, txtLosses, txtTies, txtPct, txtPf, txtPa);
			isBold = true;
		}

		private void UnboldRow()
		{
			SetCustomFonts(CustomFonts.OpenSans, txtSchool, txtWins, txtLosses, txtTies, txtPct, txtPf, txtPa);
			isBold = false;
		}
	}
}
