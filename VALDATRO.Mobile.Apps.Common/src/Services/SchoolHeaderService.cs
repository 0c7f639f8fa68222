/*
 * Formats school header text by adding "District:" or "League:" labels when absent and
 * placeholders for blank address parts.
 */
using System.Linq;
using Torvevik.Core.Mobile.Common.UI;
using VALDATRO.Mobile.Common.Features.Schools;

namespace VALDATRO.Mobile.Apps.Common.Services
{
    public class SchoolHeaderService
    {
        /// <summary>
        /// Only null and empty count as missing; a whitespace-only value is returned as is.
        /// </summary>
        public string GetString(string str, string def)
        {
            if (!string.IsNullOrEmpty(str))
            {
                return str;
            }

            return def;
        }

        public string GetDistrictString(string str)
        {
            // The case-insensitive check matches anywhere, so "North DISTRICT 4" is kept while "4"
            // becomes "District: 4".
            if (str.ToLower().Contains("district"))
            {
                return str;
            }

            return $"District: {str}";
        }

        public string GetLeagueText(string str)
        {
            if (str.ToLower().Contains("league"))
            {
                return str;
            }

            return $"League: {str}";
        }

        public string GetCityStateZip(SchoolDto school)
        {
            var city = GetString(school.City, "N/A");
            var state = GetString(school.State, "N/A");
            var zipCode = GetString(school.ZipCode, "00000");

            // City "Springfield" with no state or zip gives "Springfield, N/A 00000".
            return string.Format("{0}, {1} {2}", city, state, zipCode);
        }
    }
}
