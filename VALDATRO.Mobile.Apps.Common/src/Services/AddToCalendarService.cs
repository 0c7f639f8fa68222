/*
 * Changes selection state in place on the caller's game objects and returns nothing. Each method
 * acts only on games whose DateType is Upcoming, so flags on other games stay as they were. The
 * two strings are fixed confirmation texts.
 */
using VALDATRO.Mobile.Common.Features.Games;
using System.Collections.Generic;
using System.Linq;

namespace VALDATRO.Mobile.Apps.Common.Services
{
    /// <summary>
    /// Toggles calendar selection state on games; non-game entries are never touched.
    /// </summary>
    public class AddToCalendarService
    {
        /// <summary>
        /// A null list throws; an empty list changes nothing.
        /// </summary>
        public void EnterCalendarMode(List<GameDto> games)
        {
            foreach (var game in games.Where(x => x.DateType == GameDateType.Upcoming))
            {
                game.IsInCalendarMode = true;
                // Entering and leaving calendar mode both clear any previous selection.
                game.IsSelectedForCalendar = false;
            }
        }

        public void ExitCalendarMode(List<GameDto> games)
        {
            foreach (var game in games.Where(x => x.DateType == GameDateType.Upcoming))
            {
                game.IsInCalendarMode = false;
                game.IsSelectedForCalendar = false;
            }
        }

        /// <summary>
        /// This does not check IsInCalendarMode, so it marks games whether or not calendar mode is
        /// on; passing false clears every upcoming game's selection.
        /// </summary>
        public void CalendarSelectAll(List<GameDto> games, bool selectAll)
        {
            foreach (var game in games.Where(x => x.DateType == GameDateType.Upcoming))
            {
                game.IsSelectedForCalendar = selectAll;
            }
        }

        public string SuccessMessage { get { return "The selected events have been added to your device's calendar."; } }
        public string SuccessMessageWithPostponeWarning { get { return "You have selected one or more postponed events. These were not added to your calendar. " +
                                                                        "Please refer to the schedule for more information. The remaining scheduled events have been added to your calendar."; } }
    }
}
