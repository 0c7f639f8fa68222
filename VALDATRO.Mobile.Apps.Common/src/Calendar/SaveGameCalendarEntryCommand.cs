/*
 * Carries a game's API id and a calendar event id as a command object.
 */
using Torvevik.Core.Common.Commands;

namespace VALDATRO.Mobile.Apps.Common.Calendar
{
    public class SaveGameCalendarEntryCommand : ICommand
    {
        public int GameApiId { get; set; }
        public string EventId { get; set; }
    }
}
