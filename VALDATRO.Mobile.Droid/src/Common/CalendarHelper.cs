/*
 * Lists the device calendars whose access level matches a fixed set and copies games into a chosen
 * one as events. The constructor queries the calendar provider once, keeps the cursor open and
 * wraps it in a SimpleCursorAdapter for a picker. GetCalendarIdAtIndex maps the picked row
 * position back to a calendar id. InsertGames writes one event per game into that calendar: it
 * updates the event whose id was saved earlier through the mediator if that event still exists
 * there, and otherwise inserts a new one and saves its id. The extension methods convert between
 * C# months 1 to 12 and Java's zero-based months.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Database;
using Android.Net;
using Android.Provider;

using Torvevik.Core.Common.Mediator;

using VALDATRO.Mobile.Apps.Common.Calendar;
using VALDATRO.Mobile.Common.Features.Games;
using static VALDATRO.Mobile.Apps.Common.IoC;
using Java.Util;
using VALDATRO.Mobile.Common.Helpers;
using Android.Support.V4.Widget;


namespace VALDATRO.Mobile.Droid.Common
{


    public static class DateTimeExtensions
    {
        /// <summary>
        /// Takes a Java zero-based month, so a month of 0 and a day of 15 give the 15th of January.
        /// </summary>
        public static DateTime BecauseJava(this int year, int month, int day)
        {
            //thanks java
            return new DateTime(year, month + 1, day);
        }

        /// <summary>
        /// Inverse of BecauseJava: a DateTime in March (Month 3) gives 2.
        /// </summary>
        public static int GetJavaMonth(this DateTime self)
        {
            //thanks c#
            return self.Month - 1;
        }
    }

    public class CalendarHelper
    {
        /// <summary>
        /// Id must stay first, because GetCalendarIdAtIndex reads CalendarsProjection[0].
        /// </summary>
        public static string[] CalendarsProjection = new[] {
             CalendarContract.Calendars.InterfaceConsts.Id,
             CalendarContract.Calendars.InterfaceConsts.CalendarDisplayName,
             CalendarContract.Calendars.InterfaceConsts.AccountName,
             CalendarContract.Calendars.InterfaceConsts.CalendarAccessLevel,
             CalendarContract.Calendars.InterfaceConsts.OwnerAccount
             };

        /// <summary>
        /// These are paired by position with destColumns in the constructor: the display name goes
        /// to the title view and the account name to the account view.
        /// </summary>
        public static string[] SourceColumns = new string[]
             {
                    CalendarContract.Calendars.InterfaceConsts.CalendarDisplayName,
                    CalendarContract.Calendars.InterfaceConsts.AccountName,
             };

        private readonly Activity activity;
        private readonly ICursor cursor;

        private readonly SimpleCursorAdapter accountAdapter;
        public SimpleCursorAdapter AccountAdapter
        {
            get
            {
                return accountAdapter;
            }
        }

        private readonly IMediator mediator;

        public CalendarHelper(Activity activity)
        {
            this.activity = activity;
            this.mediator = Container.GetInstance<IMediator>();

            // Keeps calendars whose access level equals any of the four values in args. The four
            // placeholders and the four arguments must stay in step.
            string selection =
             "(calendar_access_level = " + " ?" +
             " OR calendar_access_level = " + " ?" +
             " OR calendar_access_level = " + " ?" +
             " OR calendar_access_level = " + " ?"
             +")";

            var args = new string[]
            {
                700.ToString(), //OWNER
                500.ToString(), //CONTRIBUTOR
                600.ToString(),
                800.ToString()
            };
            // The cursor is left open because the adapter and GetCalendarIdAtIndex keep reading
            // from it.
            cursor = activity.ContentResolver.Query(CalendarContract.Calendars.ContentUri, CalendarsProjection, selection, args, null);

            int[] destColumns = new int[]{
                    Resource.Id.txtCalTitle,
                    Resource.Id.txtCalAccount,
            };

            accountAdapter = new SimpleCursorAdapter(activity, Resource.Layout.ListCellCalendar, cursor, SourceColumns, destColumns);
        }

        /// <summary>
        /// index is a row position in the query result, the same order the adapter shows, so a
        /// picker's selected position maps directly to a row here.
        /// </summary>
        public int GetCalendarIdAtIndex(int index)
        {
            cursor.MoveToPosition(index);
            return cursor.GetInt(cursor.GetColumnIndex(CalendarsProjection[0]));
        }

        /// <summary>
        /// Runs synchronously and calls completeAction once, after every game is written. An
        /// exception from any provider or mediator call stops the loop before completeAction runs.
        /// </summary>
        public void InsertGames(int calendarId, List<GameDto> games, Action completeAction)
        {
            foreach(var game in games)
            {
                string existingCalGameEventId = mediator.Request<string>(new GetCalendarEntryQuery() { GameApiId = game.ApiId });

                bool updatingExistingGame = false;
                // A saved id counts only if that event still exists in the chosen calendar. If it
                // was deleted or belongs to another calendar, a new event is inserted and its id
                // is saved instead.
                if(!string.IsNullOrEmpty(existingCalGameEventId))
                {
                    var existingEvent = activity.ContentResolver.Query(CalendarContract.Events.ContentUri, new[] { "_id" }, "calendar_id=? AND _id=?", new[] { calendarId.ToString(), existingCalGameEventId }, null);
                    updatingExistingGame = existingEvent.Count > 0;
                    existingEvent.Close();
                }

                string title = string.Format("{0} vs {1}", game.HomeSchool, game.AwaySchool);

                string description = game.TeamTypeName;

                if(game.Facility != null)
                {
                    description += string.Format("\nAt {0}", game.Facility.Name);
                }

                // DateTime.MinValue marks a missing bus time, so that line is left out of the
                // description.
                if(game.HomeBusDateTime != DateTime.MinValue)
                {
                    description += string.Format("\nHome Bus leaves at {0}", StringFormatHelper.FormatTimeString(game.HomeBusDateTime));
                }

                if(game.AwayBusDateTime != DateTime.MinValue)
                {
                    description += string.Format("\nAway Bus leaves at {0}", StringFormatHelper.FormatTimeString(game.AwayBusDateTime));
                }

                description += "\nPlease check schedule for changes.";

                ContentValues eventValues = new ContentValues();
                eventValues.Put("calendar_id", calendarId);
                eventValues.Put("title", title);
                eventValues.Put("description", description);
                // The event spans two hours from the game time. Start and end are computed from
                // the game's clock fields read in the device's default time zone, while the
                // timezone columns are set to UTC.
                eventValues.Put("dtstart", GetDateTimeMS(game.DateTime));
                eventValues.Put("dtend", GetDateTimeMS(game.DateTime.AddHours(2)));
                eventValues.Put("eventTimezone", "UTC");
                eventValues.Put("eventEndTimezone","UTC");

                Android.Net.Uri eventUri = CalendarContract.Events.ContentUri;
                if(!string.IsNullOrEmpty(existingCalGameEventId) && updatingExistingGame)
                {//update
                    // The stored id is the numeric text taken from an insert URI, so long.Parse
                    // turns it back into the row id.
                    var updatingUri = ContentUris.WithAppendedId(eventUri, long.Parse(existingCalGameEventId));
                    activity.ContentResolver.Update(updatingUri, eventValues, null, null);
                }
                else
                {//create new
                    Android.Net.Uri resultUri = activity.ContentResolver.Insert(eventUri, eventValues);
                    //store event ID
                    var eventId = ParseLocalEventId(resultUri);
                    mediator.Execute(new SaveGameCalendarEntryCommand() { GameApiId = game.ApiId, EventId = eventId });
                }
            }

            completeAction();
        }

        /// <summary>
        /// Uses the last URI segment as the new event id, so an insert URI ending in /events/42
        /// yields "42".
        /// </summary>
        private string ParseLocalEventId(Android.Net.Uri uri)
        {
            return uri.LastPathSegment.Replace("/", "");
        }

        //converts DateTime to long ms time
        private long GetDateTimeMS(DateTime dateTime)
        {
            int yr = dateTime.Year;
            // The month is converted to Java's zero-based form because the overload below passes
            // it straight to Calendar.Set.
            int month = dateTime.GetJavaMonth();
            int day = dateTime.Day;
            int hr = dateTime.Hour;
            int min = dateTime.Minute;

            return GetDateTimeMS(yr, month, day, hr, min);
        }

        //converts local date time to long ms time
        private long GetDateTimeMS(int yr, int month, int day, int hr, int min)
        {
            // The fields are read as wall-clock time in the device's default zone, so the result
            // depends on that zone. Seconds and milliseconds are zeroed, so 14:30:45 becomes
            // 14:30:00.
            Calendar c = Calendar.GetInstance(Java.Util.TimeZone.Default);
            c.Set(CalendarField.DayOfMonth, day);
            c.Set(CalendarField.HourOfDay, hr);
            c.Set(CalendarField.Minute, min);
            c.Set(CalendarField.Second, 0);
            c.Set(CalendarField.Millisecond, 0);
            c.Set(CalendarField.Month, month);
            c.Set(CalendarField.Year, yr);
            
            return c.TimeInMillis;
        }
    }
}
