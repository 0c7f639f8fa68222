/*
 * Turns a list of games into table sections that show only upcoming games, either as one sorted
 * section or as one section per month.
 */
using Torvevik.Core.Mobile.Common.UI;
using VALDATRO.Mobile.Common.Features.Games;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace VALDATRO.Mobile.Apps.Common.Services
{
    public class SchoolCalendarService
    {
        public List<TableViewSection<GameDto>> CreateSections(List<GameDto> games)
        {
            var sections = new List<TableViewSection<GameDto>>();
            // Upcoming games are sorted by date; when there are none, the result is an empty list
            // rather than an empty section.
            var upcomingGames = games.Where(x => x.DateType == GameDateType.Upcoming).OrderBy(x => x.DateTime).ToList();
            if (upcomingGames.Any())
            {
                var upcomingSection = new TableViewSection<GameDto> { HeaderTitle = "UPCOMING GAMES", Items = upcomingGames };
                sections.Add(upcomingSection);
            }

            return sections;
        }

        public List<TableViewSection<GameDto>> CreateMonthlySections(IEnumerable<GameDto> games)
        {
            // Groups by month number alone, so the same month in different years merges into one
            // section; groups keep the input order of their first appearance, and items are not
            // re-sorted.
            games = games.Where(x => x.DateType == GameDateType.Upcoming).ToList();
            var sections = new List<TableViewSection<GameDto>>();
            var groups = games.GroupBy(x => x.DateTime.Month);
            foreach (var group in groups)
            {
                var section = new TableViewSection<GameDto>();
                // The header is the month name in the device's current culture, upper-cased.
                section.HeaderTitle = GetMonthName(group.First().DateTime);
                section.Items = group.ToList();
                sections.Add(section);
            }

            return sections;
        }

        string GetMonthName(DateTime dateTime)
        {
            return CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(dateTime.Month).ToUpper();
        }
    }
}
