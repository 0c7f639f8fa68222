/*
 * Holds one team's league record and overall record, with each win percentage kept as a string and
 * also exposed as a double. Both percentage pairs follow one pattern. The setter turns null into
 * an empty string, the string getter caps values that start with "100", and the double getter
 * parses that capped string.
 */
namespace VALDATRO.Mobile.Common.Features.Standings
{
    public class StandingDto
    {
        private string leagueWinPct = string.Empty;
        private string overallWinPct = string.Empty;

        public int ApiTeamId { get; set; }
        public int LeagueWins { get; set; }
        public int LeagueLosses { get; set; }
        public int LeagueTies { get; set; }
        public int LeaguePointsFor { get; set; }
        public int LeaguePointsAgainst { get; set; }
        public string LeagueWinPct
        {
            get
            {
                // Any stored value that starts with "100" reads back as "100", so "100.000"
                // becomes "100"; other values pass through unchanged.
                return !leagueWinPct.StartsWith("100") ? leagueWinPct : "100"; 
            }
            set { leagueWinPct = value ?? string.Empty; }
        }
        public double LeagueWinPctDbl
        {
            get
            {
                double dbl = 0;
                // TryParse sets dbl to 0 when the string is empty or not a number, so a missing
                // percentage reads as 0. Parsing uses the current culture's number format.
                double.TryParse(LeagueWinPct, out dbl);
                return dbl;
            }
        }

        public int OverallWins { get; set; }
        public int OverallLosses { get; set; }
        public int OverallTies { get; set; }
        public int OverallPointsFor { get; set; }
        public int OverallPointsAgainst { get; set; }
        public string OverallWinPct
        {
            get
            {
                return !overallWinPct.StartsWith("100") ? overallWinPct : "100"; 
            }
            set { overallWinPct = value ?? string.Empty; }
        }
        public double OverallWinPctDbl
        {
            get
            {
                double dbl = 0;
                double.TryParse(OverallWinPct, out dbl);
                return dbl;
            }
        }
        public string League { get; set; }
        public int Ranking { get; set; }
        public string SchoolName { get; set; }
        public int CurrentTeamId { get; set; }
        public bool ShowOverallMode { get; set; }
    }
}
