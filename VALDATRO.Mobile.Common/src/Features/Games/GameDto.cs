/*
 * One game's data: home and away teams and schools with logos and colours, scores, dates,
 * facility, postponement, and flags for favorites and calendar selection.
 */
using System;
using VALDATRO.Mobile.Common.Features.Facilities;

namespace VALDATRO.Mobile.Common.Features.Games
{
    public class GameDto : IFavoritable
    {
        public int ApiId { get; set; }
        public int HomeTeamApiId { get; set; }
        public int AwayTeamApiId { get; set; }
        public int HomeSchoolApiId { get; set; }
        public int AwaySchoolApiId { get; set; }
        public string HomeSchool { get; set; }
        public string HomeSchoolLogo { get; set; }
        public string HomeSchoolColor { get; set; }

        public string AwaySchool { get; set; }
        public string AwaySchoolLogo { get; set; }
        public string AwaySchoolColor { get; set; }

        public string TeamTypeName { get; set; }
        public string GameType { get; set; }
        /// <summary>
        /// Both score pairs are nullable, so a game with no score can carry null; the decimal pair
        /// sits beside the int pair.
        /// </summary>
        public int? HomeScore { get; set; }
        public int? AwayScore { get; set; }
        public decimal? HomeScoreDecimal { get; set; }
        public decimal? AwayScoreDecimal { get; set; }
        public bool LowScoreWins {get;set;}
        public string Recap {get;set;}
        public GameDateType DateType { get; set; }
        /// <summary>
        /// These three times are not nullable, so any left unset hold DateTime.MinValue.
        /// </summary>
        public DateTime DateTime { get; set; }
        public DateTime AwayBusDateTime { get; set; }
        public DateTime HomeBusDateTime {get;set;}
        public FacilityDto Facility { get; set; }

        /// <summary>
        /// IsFavorited satisfies IFavoritable; the two calendar flags sit beside it as per-item
        /// selection state.
        /// </summary>
        public bool IsFavorited { get; set; }
        public bool IsInCalendarMode { get; set; }
        public bool IsSelectedForCalendar { get; set; }

        public bool IsPostponed {get;set;}
    }
}
