/*
 * SQLite row that links a game's API id to a device calendar event id, keyed by an auto-increment
 * Id.
 */
using Torvevik.Core.Common.Data;

using SQLite;



namespace VALDATRO.Mobile.Apps.Common.Models;



public class GameCalendarEntry : IIdentifiable
{

    [PrimaryKey, AutoIncrement]

    public int Id { get; set; }

    public int GameApiId { get; set; }

    public string DeviceEventId { get; set; }

}
