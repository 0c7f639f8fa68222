/*
 * Supports the screens that edit, reschedule or postpone a game by checking the user's date, time
 * and facility picks and turning them, with the stored game, into command objects that carry the
 * current username and password. Callers should call IsValid first, because the command builders
 * read .Value on the nullable picks and throw when any of them is null. GetOriginalBusTime
 * supplies the originalBusTime argument, which both builders pass through unchanged. The string
 * properties hold fixed texts for the confirm, success and error dialogs.
 */
using System;
using VALDATRO.Mobile.Apps.Common.Security;
using VALDATRO.Mobile.Common.Features.Ad;
using VALDATRO.Mobile.Common.Features.Facilities;
using VALDATRO.Mobile.Common.Features.Games;
using Torvevik.Core.Mobile.Common.PlatformServices;

namespace VALDATRO.Mobile.Apps.Common.Services
{
    public class AdEditEventService
    {

        /// <summary>
        /// Both fields are resolved once from the IoC container at construction; alerts go through
        /// AlertView, and UserProvider supplies the credentials each time a command is built.
        /// </summary>
        IAlertView AlertView;
        IUserProvider UserProvider;

        public AdEditEventService()
        {
            AlertView = IoC.Container.GetInstance<IAlertView>();
            UserProvider = IoC.Container.GetInstance<IUserProvider>();
        }

        /// <summary>
        /// Returns the home bus time when the context team is the home team, and the away bus time
        /// for any other id, even one that matches neither team; for example, contextApiTeamId 12
        /// with HomeTeamApiId 12 gives HomeBusDateTime.
        /// </summary>
        public DateTime GetOriginalBusTime(GameDto game, int contextApiTeamId)
        {
            return contextApiTeamId == game.HomeTeamApiId ? game.HomeBusDateTime : game.AwayBusDateTime;

        }

        /// <summary>
        /// Checks the date, then the time, then the facility, shows an alert only for the first one
        /// missing and stops there; a facility with ApiId 0 counts as no selection.
        /// </summary>
        public bool IsValid(DateTime? selectedDate, DateTime? selectedTime, FacilityDto selectedFacility)
        {

            if (!selectedDate.HasValue)
            {
                AlertView.ShowError("Please select an event date.", "OK");
                return false;
            }

            if (!selectedTime.HasValue)
            {
                AlertView.ShowError("Please select an event time.", "OK");
                return false;
            }

            if (selectedFacility == null || selectedFacility.ApiId == 0)
            {
                AlertView.ShowError("Please select a location", "OK");
                return false;
            }

            return true;
        }

        /// <summary>
        /// selectedDate, selectedTime and selectedFacilityId must have values, otherwise .Value
        /// throws InvalidOperationException; game.Facility must also be set so OriginalFacilityId
        /// can be read.
        /// </summary>
        public EditEventCommand GetEditEventCommand(GameDto game, DateTime? selectedDate, DateTime? selectedTime, int? selectedFacilityId, DateTime? selectedBusTime, DateTime originalBusTime)
        {

            // SpecifyKind keeps the same ticks and only clears any Local or Utc marking; a null
            // bus time stays null.
            var date = DateTime.SpecifyKind(selectedDate.Value, DateTimeKind.Unspecified);
            var time = DateTime.SpecifyKind(selectedTime.Value, DateTimeKind.Unspecified);
            DateTime? busTime = selectedBusTime != null ? DateTime.SpecifyKind(selectedBusTime.Value, DateTimeKind.Unspecified) : null;

            // OriginalDate and OriginalTime both take the full game.DateTime, and the credentials
            // are read from UserProvider at the moment the command is built.
            return new EditEventCommand()
            {
                ApiGameId = game.ApiId,
                HomeTeamApiId = game.HomeTeamApiId,
                AwayTeamApiId = game.AwayTeamApiId,
                NewDate = date,
                NewTime = time,
                NewBusTime = busTime,
                FacilityId = selectedFacilityId.Value,
                OriginalDate = game.DateTime,
                OriginalTime = game.DateTime,
                OriginalFacilityId = game.Facility.ApiId,
                OriginalBusTime = originalBusTime,
                Username = UserProvider.Username,
                Password = UserProvider.Password
            };
        }

        /// <summary>
        /// Builds the same fields, from the same inputs and with the same preconditions, as
        /// GetEditEventCommand, but returns them as a RescheduleEventCommand.
        /// </summary>
        public RescheduleEventCommand GetRescheduleEventCommand(GameDto game, DateTime? selectedDate, DateTime? selectedTime, int? selectedFacilityId, DateTime? selectedBusTime, DateTime originalBusTime)
        {
            var date = DateTime.SpecifyKind(selectedDate.Value, DateTimeKind.Unspecified);
            var time = DateTime.SpecifyKind(selectedTime.Value, DateTimeKind.Unspecified);
            DateTime? busTime = selectedBusTime != null ? DateTime.SpecifyKind(selectedBusTime.Value, DateTimeKind.Unspecified) : null;

            return new RescheduleEventCommand()
            {
                ApiGameId = game.ApiId,
                HomeTeamApiId = game.HomeTeamApiId,
                AwayTeamApiId = game.AwayTeamApiId,
                NewDate = date,
                NewTime = time,
                NewBusTime = busTime,
                FacilityId = selectedFacilityId.Value,
                OriginalDate = game.DateTime,
                OriginalTime = game.DateTime,
                OriginalFacilityId = game.Facility.ApiId,
                OriginalBusTime = originalBusTime,
                Username = UserProvider.Username,
                Password = UserProvider.Password
            };
        }

        /// <summary>
        /// Needs only the game and sends its id, both team ids and the current credentials, with no
        /// date, time or facility.
        /// </summary>
        public PostponeEventCommand GetPostponeEventCommand(GameDto game)
        {
            return new PostponeEventCommand()
            {
                ApiGameId = game.ApiId,
                Username = UserProvider.Username,
                Password = UserProvider.Password,
                HomeTeamApiId = game.HomeTeamApiId,
                AwayTeamApiId = game.AwayTeamApiId
            };
        }

        /// <summary>
        /// Fixed dialog texts: the shared titles, plus one confirm prompt and one success message
        /// for each action.
        /// </summary>
        public string SubmitPromptTitle { get { return "Confirm"; } }
        public string SuccessTitle { get { return "Success"; } }
        public string ErrorTitle { get { return "Error"; } }

        public string SubmitEditPrompt { get { return "Are you sure you want to edit this event?"; } }
        public string SuccessEditMessage { get { return "The game has been edited."; } }

        public string SubmitReschedulePrompt { get { return "Are you sure you want to reschedule this event?"; } }
        public string SuccessRescheduleMessage { get { return "The game has been rescheduled."; } }

        public string SubmitPostponePrompt { get { return "Are you sure you want to postpone this event?"; } }
        public string SuccessPostponeMessage { get { return "The game has been postponed."; } }
    }

}
