/*
 * Maps the four notification flags on App.User to and from settings rows. GetPreferences builds
 * one row per flag, and CreateSections groups the rows into "TEAM" and "GAME" sections.
 * UpdatePreference writes a changed toggle back to the user. Rows are identified by area plus
 * exact title text, so the titles in GetPreferences and UpdatePreference must stay identical.
 * Every method that reads or writes App.User dereferences it, so it must be set first.
 */
using System.Collections.Generic;
using System.Linq;
using VALDATRO.Mobile.Common.Features.Security;
using VALDATRO.Mobile.Apps.Common.Messages;
using VALDATRO.Mobile.Apps.Common.Preferences;
using Torvevik.Core.Mobile.Common.UI;

namespace VALDATRO.Mobile.Apps.Common.Services
{
	public class NotificationsService
	{
		/// <summary>
		/// Each check compares both area and title. A message whose pair matches none of the four
		/// leaves the user unchanged. The "Documentation" row drives the TeamNews flag.
		/// </summary>
		public void UpdatePreference(NotificationPreferenceChangedMessage message)
		{
			if (message.Area == NotificationPreferenceArea.Team && message.Title == "Documentation") {
				App.User.TeamNews = message.Enabled;
			}

			if (message.Area == NotificationPreferenceArea.Game && message.Title == "Bus Changes") {
				App.User.GameBus = message.Enabled;
			}

			if (message.Area == NotificationPreferenceArea.Game && message.Title == "Status Changes") {
				App.User.GameStatus = message.Enabled;
			}

			if (message.Area == NotificationPreferenceArea.Game && message.Title == "Score Changes") {
				App.User.GameScore = message.Enabled;
			}
		}

		public List<NotificationPreferenceViewModel> GetPreferences()
		{
			var notificationPreferences = new List<NotificationPreferenceViewModel>();
			notificationPreferences.Add(new NotificationPreferenceViewModel {
				Area = NotificationPreferenceArea.Team,
				Title = "Documentation",
				Enabled = App.User.TeamNews
			});
			notificationPreferences.Add(new NotificationPreferenceViewModel {
				Area = NotificationPreferenceArea.Game,
				Title = "Bus Changes",
				Enabled = App.User.GameBus
			});
			notificationPreferences.Add(new NotificationPreferenceViewModel {
				Area = NotificationPreferenceArea.Game,
				Title = "Status Changes",
				Enabled = App.User.GameStatus
			});
			notificationPreferences.Add(new NotificationPreferenceViewModel {
				Area = NotificationPreferenceArea.Game,
				Title = "Score Changes",
				Enabled = App.User.GameScore
			});
			return notificationPreferences;
		}

		/// <summary>
		/// Rows keep their input order within each section. Rows whose area is neither Team nor
		/// Game are dropped.
		/// </summary>
		public List<TableViewSection<NotificationPreferenceViewModel>> CreateSections(List<NotificationPreferenceViewModel> preferences)
		{
			var sections = new List<TableViewSection<NotificationPreferenceViewModel>>();
			var teamPreferences = preferences.Where(x => x.Area == NotificationPreferenceArea.Team);
			var gamePreferences = preferences.Where(x => x.Area == NotificationPreferenceArea.Game);
			if (teamPreferences.Any()) {
				var section = new TableViewSection<NotificationPreferenceViewModel>();
				section.HeaderTitle = "TEAM";
				section.Items = teamPreferences.ToList();
				sections.Add(section);
			}

			if (gamePreferences.Any()) {
				var section = new TableViewSection<NotificationPreferenceViewModel>();
				section.HeaderTitle = "GAME";
				section.Items = gamePreferences.ToList();
				sections.Add(section);
			}

			return sections;
		}
	}
}
