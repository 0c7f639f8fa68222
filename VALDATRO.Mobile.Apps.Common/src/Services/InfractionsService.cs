/*
 * Holds the editing rules for a game's infraction list: building a table section, soft-deleting,
 * creating and cloning items, and matching items to infraction types and roster players by name.
 * Changes are tracked through HasChanges, which GetRelevantInfractions and HandleMissingIds use to
 * pick their work. FinishEditingDetails fills the API ids straight from the chosen player and
 * type. HandleMissingIds recovers the ids by name lookup for changed items that still lack one.
 */
using System.Collections.Generic;
using System.Linq;
using Torvevik.Core.Mobile.Common.PlatformServices;
using Torvevik.Core.Mobile.Common.UI;
using VALDATRO.Mobile.Common;
using VALDATRO.Mobile.Common.Features.Infractions;
using VALDATRO.Mobile.Common.Features.Teams;
using VALDATRO.Mobile.Common.Features.Games;

namespace VALDATRO.Mobile.Apps.Common.Services
{
	public class InfractionsService
	{
		IAlertView AlertView;

		public InfractionsService ()
		{
			// The alert view resolved here is used only by IsValidInfraction.
			AlertView = IoC.Container.GetInstance<IAlertView> ();
		}
		public  List<TableViewSection<InfractionDto>> CreateSections (string title, List<InfractionDto> infractions)
		{
			var result = new List<TableViewSection<InfractionDto>> ();
			var sec = new TableViewSection<InfractionDto> ();
			sec.HeaderTitle = title;
			// An empty or fully deleted list still yields one section, with no items.
			sec.Items = infractions.Where (x => x.IsDeleted == false).ToList ();
			result.Add (sec);

			return result;
		}

		/// <summary>
		/// Handles the missing identifiers.
		/// </summary>
		/// <param name="infractions">Infractions.</param>
		/// <param name="infractionTypes">Infraction types.</param>
		/// <param name="roster">Roster.</param>
		public void HandleMissingIds(List<InfractionTypeViewModel> infractionTypes, List<InfractionDto> infractions, List<RosterItemDto> roster)
		{
			// Required for infractions synced to the server
			var workInfractions = infractions.Where (x => x.HasChanges && (x.ApiTypeId == 0 || x.ApiPersonId == 0)).ToList ();

			foreach (var infraction in workInfractions) {
				// Find the infraction type
				var infType = GetInfractionType (infractionTypes, infraction);
				// Find the roster player
				var rosterPlayer = GetRosterItem (roster, infraction);

				// Both ids are overwritten, so an id that was already set drops back to 0 when its
				// lookup finds nothing.
				infraction.ApiTypeId = infType == null ? 0 : infType.ApiId;
				infraction.ApiPersonId = rosterPlayer == null ? 0 : rosterPlayer.ApiPersonId;
			}
		}

		public InfractionTypeViewModel GetInfractionType(List<InfractionTypeViewModel> infractionTypes, InfractionDto infraction)
		{
			// Matching trims and lowercases both sides, on name and on RY. SingleOrDefault throws
			// if two types match.
			return infractionTypes.SingleOrDefault (x => x.Name.Trim ().ToLower () == infraction.Infraction.Trim ().ToLower () && x.RY.Trim ().ToLower () == infraction.InfractionRY.Trim ().ToLower ());
		}

		public RosterItemDto GetRosterItem(List<RosterItemDto> roster, InfractionDto infraction)
		{
			return roster.SingleOrDefault (x => x.FirstName.Trim ().ToLower () == infraction.FirstName.Trim ().ToLower () && x.LastName.Trim().ToLower () == infraction.LastName.Trim().ToLower ());
		}

		public bool SupportsInfractions(GameDto game)
		{
			// This is a case-insensitive substring test, so a type name like Girls Soccer
			// qualifies.
			return game.TeamTypeName.ToLower ().Contains ("soccer");
		}

		public void FinishEditingInfractions(List<InfractionDto> originalInfractions, List<InfractionDto> workingInfractions)
		{
			// The original list is refilled in place with the same objects, so anything holding
			// that list sees the edits.
			originalInfractions.Clear ();

			foreach (var inf in workingInfractions) {
				originalInfractions.Add (inf);
			}
		}

		public void CancelEditingInfractions(List<InfractionDto> workingInfractions)
		{
			workingInfractions = null;
		}

		public string GetTableTitle(GameDto game, TeamType teamType)
		{
			return teamType == TeamType.Home ? game.HomeSchool : game.AwaySchool;
		}

		public void Delete(InfractionDto infraction)
		{
			// This is a soft delete: the item stays in the list, but CreateSections hides it, and
			// HasChanges makes GetRelevantInfractions include it.
			infraction.IsDeleted = true;
			infraction.HasChanges = true;
		}

		public InfractionDto CreateNew(int teamId)
		{
			return new InfractionDto {
				HasChanges = true,
				TeamId = teamId
			};
		}

		public InfractionDto CloneForDeletion(InfractionDto infraction)
		{
			var clone = infraction.Clone ();
			clone.IsDeleted = true;
			clone.HasChanges = true;
			return clone;
		}

		public void FinishEditingDetails(InfractionDto infraction, RosterItemDto selectedPlayer, InfractionTypeViewModel selectedInfractionType)
		{
			// Both selections must be non-null, which IsValidInfraction checks. The ids are copied
			// directly from them, so HandleMissingIds only looks this item up again if one of
			// those ids is 0.
			infraction.HasChanges = true;
			infraction.FirstName = selectedPlayer.FirstName;
			infraction.LastName = selectedPlayer.LastName;
			infraction.Infraction = selectedInfractionType.Name;
			infraction.InfractionRY = selectedInfractionType.RY;
			infraction.ApiTypeId = selectedInfractionType.ApiId;
			infraction.ApiPersonId = selectedPlayer.ApiPersonId;
			infraction.PersonInfo = string.Empty;
		}

		public void CancelEditingDetails(InfractionDto originalInfraction, ref InfractionDto workingInfraction)
		{
			// Through ref, the caller's variable is replaced by a fresh clone of the original,
			// which discards any edits made on the working copy.
			workingInfraction = originalInfraction.Clone ();
		}

		public List<InfractionDto> GetRelevantInfractions(List<InfractionDto> infractions)
		{
			if(infractions == null)
			{
				return new List<InfractionDto>();
			}
			return infractions.Where(x => x.HasChanges).ToList();
		}

		public bool IsValidInfraction(RosterItemDto selectedPlayer, InfractionTypeViewModel selectedInfractionType)
		{
			if (selectedPlayer == null) {
				AlertView.ShowError ("Please select a player", "OK");
				return false;
			}

			if (selectedInfractionType == null) {
				AlertView.ShowError ("Please select an infraction type", "OK");
				return false;
			}

			return true;
		}

	}
}
