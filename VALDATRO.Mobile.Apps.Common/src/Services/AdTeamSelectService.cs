/*
 * Splits teams into SPRING, FALL and WINTER sections, in that order, and adds a section only when
 * some team name contains that season word.
 */
using Torvevik.Core.Mobile.Common.UI;
using VALDATRO.Mobile.Common.Features.Ad;
using System;
using System.Collections.Generic;
using System.Linq;

namespace VALDATRO.Mobile.Apps.Common.Services
{
    public class AdTeamSelectService
    {
        public List<TableViewSection<TeamTreeDto>> CreateSections(List<TeamTreeDto> teams)
        {
            var sections = new List<TableViewSection<TeamTreeDto>>();

            // Sorts by the text after the last space, so "Varsity Soccer Fall" sorts by "Fall";
            // when there is no space, LastIndexOf gives -1 and the whole name is used. Names must
            // not be null.
            teams = teams.OrderBy(x => x.Name.Substring(x.Name.LastIndexOf(' ') + 1).TrimStart()).ToList();
            // Matching is a case-insensitive substring test, so a name with two season words lands
            // in both sections and a name with none appears in no section.
            var springTeams = teams.Where(x => x.Name.ToLower().Contains("spring"));
            if (springTeams.Any())
            {
                var springSection = new TableViewSection<TeamTreeDto>();
                springSection.HeaderTitle = "SPRING";
                springSection.Items = springTeams.ToList();
                sections.Add(springSection);
            }


            var fallTeams = teams.Where(x => x.Name.ToLower().Contains("fall"));
            if (fallTeams.Any())
            {
                var fallSection = new TableViewSection<TeamTreeDto>();
                fallSection.HeaderTitle = "FALL";
                fallSection.Items = fallTeams.ToList();
                sections.Add(fallSection);
            }

            var winterTeams = teams.Where(x => x.Name.ToLower().Contains("winter"));
            if (winterTeams.Any())
            {
                var winterSection = new TableViewSection<TeamTreeDto>();
                winterSection.HeaderTitle = "WINTER";
                winterSection.Items = winterTeams.ToList();
                sections.Add(winterSection);
            }



            return sections;
        }

    }
}
