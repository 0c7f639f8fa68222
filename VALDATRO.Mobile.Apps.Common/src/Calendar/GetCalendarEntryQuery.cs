/*
 * Query that asks for the stored calendar event of one game.
 */
using Torvevik.Core.Common.Queries;

namespace VALDATRO.Mobile.Apps.Common.Calendar;



public class GetCalendarEntryQuery : IQuery<string>
{


    public int GameApiId { get; set; }



}
