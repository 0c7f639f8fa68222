/*
 * Builds the plain-text notification messages about games: scores, status changes, recaps, bus
 * times and posted documents. Each method is a string formatter that takes school names, team type
 * and date or time values that are already resolved, and returns one sentence or a short block.
 * BuildStatusAndBusChangeMessage reuses BuildStatusChangeMessage and appends a departure time, and
 * the other methods stand alone. Dates print as M/dd and times as hh:mm tt in the current culture.
 */
namespace VALDATRO.Mobile.Common.Features.Notifications
{
    using System;
    using VALDATRO.Mobile.Common.Extensions;
    using System.Linq.Expressions;

    public static class NotificationMessageBuilder
    {
        public static string BuildScoreMessage(string teamType, string homeSchool, string awaySchool, decimal homeScore, decimal awayScore, bool lowScoreWins)
        {
            string message;

            // Equal scores take the tie wording, with the home school first, and skip winner
            // selection.
            if (awayScore == homeScore)
                message = string.Format("[{0}] {1} ties with {2}, {3} to {4}.", teamType, homeSchool, awaySchool, homeScore, awayScore);
            else
            {
                string winningTeam;
                string losingTeam;
                decimal winningScore;
                decimal losingScore;

                // lowScoreWins decides which side wins. With home 72 and away 68, the away side
                // wins at 68 when the flag is set, and the home side wins at 72 when it is not.
                // Ties never reach this point, so the strict comparisons always pick a distinct
                // winner.
                if (lowScoreWins)
                {
                    winningTeam = awayScore < homeScore ? awaySchool : homeSchool;
                    losingTeam = awayScore < homeScore ? homeSchool : awaySchool;
                    winningScore = Math.Min(homeScore, awayScore);
                    losingScore = Math.Max(homeScore, awayScore);
                }
                else
                {
                    winningTeam = awayScore > homeScore ? awaySchool : homeSchool;
                    losingTeam = awayScore > homeScore ? homeSchool : awaySchool;
                    winningScore = Math.Max(homeScore, awayScore);
                    losingScore = Math.Min(homeScore, awayScore);
                }

                // The 0.### format drops trailing zeros and keeps up to three decimals, so 21.50
                // prints as 21.5 and 3.000 prints as 3.
                message = string.Format("[{0}] {1} defeats {2}, {3} to {4}.", teamType, winningTeam, losingTeam, winningScore.ToString("0.###"), losingScore.ToString("0.###"));
            }

            return message;
        }

        public static string BuildStatusMessage(GameStatus status, string teamType, string homeSchool, string awaySchool, DateTime date, DateTime time, string location)
        {
            // Postponed games get a fixed sentence, and date, time and location are ignored for
            // them.
            if (status == GameStatus.Postponed)
            {
                return string.Format("The {0} {1} vs {2} game has been postponed.", homeSchool, teamType, awaySchool);
            }

            // Only the date part of date and only the clock part of time are used, so callers may
            // pass two separate DateTime values.
            var dateString = date.Date.ToString("M/dd");
            var timeString = time.ToString("hh:mm tt");

            var msg = string.Format("The {0} {1} game on {2} vs {3} starts at {4}", homeSchool, teamType, dateString, awaySchool, timeString);

            // Location is appended only when it is non-empty; otherwise the sentence just gets its
            // closing period.
            msg = !string.IsNullOrEmpty(location) ? string.Format("{0} at {1}.", msg, location) : string.Format("{0}.", msg);

            return msg;
        }

        public static string BuildRecapMessage(string teamType, string homeSchool, string awaySchool, DateTime gameDate)
        {
            // Only the calendar date of gameDate appears, and its time of day is dropped.
            var dateString = gameDate.Date.ToString("M/dd");

            return string.Format("A recap has been posted for the {0} {1} vs. {2} game on {3}.", teamType, homeSchool, awaySchool, dateString);
        }

        public static string BuildStatusChangeMessage(GameStatus status, string teamType, string homeSchool, string awaySchool, DateTime newDate, DateTime newTime)
        {
            if (status == GameStatus.Postponed)
            {
                return string.Format("[{0}] {1} vs {2} has been postponed.", teamType, homeSchool, awaySchool);
            }

            // Any status other than Postponed or Rescheduled is reported as edited.
            var statusString = status == GameStatus.Rescheduled ? "rescheduled" : "edited";

            // A newDate of DateTime.MinValue means no new schedule is given, so the message leaves
            // out the date and time part and newTime goes unused.
            if (newDate != DateTime.MinValue)
            {
                var dateString = newDate.Date.ToString("M/dd");
                var timeString = newTime.ToString("hh:mm tt");
                return string.Format("[{0}] {1} vs {2} has been {3} to {4} {5}.", teamType, homeSchool, awaySchool, statusString, dateString, timeString);
            }

            return string.Format("[{0}] {1} vs {2} has been {3}.", teamType, homeSchool, awaySchool, statusString);
        }

        public static string BuildBusChangeMessage(bool homeHasChanged, bool awayHasChanged, string teamType, string homeSchool, string awaySchool, DateTime gameDate, string homeTime, string awayTime, string location)
        {
            // A converted time equal to DateTime.MinValue counts as missing and leaves that side's
            // bus text empty.
            var hTime = homeTime.ConvertToDateTime();
            var aTime = awayTime.ConvertToDateTime();

            var dateString = gameDate.ToString("M/dd");

            string homeTimeString = string.Empty;
            if (hTime != DateTime.MinValue)
            {
                var timeString = hTime.ToString("hh:mm tt");
                // The changed flag only chooses the "now departs" wording over "departs"; the time
                // shown is the same either way.
                homeTimeString = homeHasChanged ? string.Format("(bus now departs at {0})", timeString) : string.Format("(bus departs at {0})", timeString);
            }

            string awayTimeString = string.Empty;
            if (aTime != DateTime.MinValue)
            {
                var timeString = aTime.ToString("hh:mm tt");
                awayTimeString = awayHasChanged ? string.Format("(bus now departs at {0})", timeString) : string.Format("(bus departs at {0})", timeString);
            }

            var locationString = !string.IsNullOrEmpty(location) ? string.Format(" for {0}", location) : string.Empty;

            // The result spans three lines joined by CRLF: a title, then the team type with the
            // date, then each school followed by its bus text and the optional location suffix.
            return string.Format("Bus Schedule Change\r\n{0} on {1}\r\n{2} {3} vs {4} {5}{6}.", teamType, dateString, homeSchool, homeTimeString, awaySchool, awayTimeString, locationString);
        }

        public static string BuildStatusAndBusChangeMessage(GameStatus status, string teamType, string homeSchool, string awaySchool, DateTime newDate, DateTime newTime, DateTime departureTime)
        {
            // Every status text ends with a period, so the bus time follows as a second sentence.
            string statusAndTimeMsg = BuildStatusChangeMessage(status, teamType, homeSchool, awaySchool, newDate, newTime);

            var busDepartureTime = departureTime.ToString("hh:mm tt");

            return string.Format("{0} The bus leaves at {1}", statusAndTimeMsg, busDepartureTime);
        }

        public static string BuildNewsPostedMessage(string school, string teamType)
        {
            return string.Format("Documentation has been posted for {0}, {1}.", school, teamType);
        }
    }
}
