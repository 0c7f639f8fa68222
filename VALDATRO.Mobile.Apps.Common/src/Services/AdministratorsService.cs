/*
 * Reorders a school's administrator list in place by job title and wraps it in one table section
 * for display. ConfigureAdministrators runs before CreateSections. It tints every entry with the
 * school's first color, puts twelve known titles in a fixed sequence with each group sorted by
 * last name, appends the remaining entries sorted by title, and flags the final entry as the last
 * row.
 */
using Torvevik.Core.Mobile.Common.UI;
using VALDATRO.Mobile.Common.Features.Schools;
using System.Collections.Generic;
using System.Linq;

namespace VALDATRO.Mobile.Apps.Common.Services
{
    public class AdministratorsService
    {
        /// <summary>
        /// A null list is replaced by an empty local one, so the caller sees no change. Otherwise
        /// the caller's list object is rearranged, not replaced.
        /// </summary>
        public void ConfigureAdministrators(SchoolDto school, List<SchoolAdministratorDto> administrators)
        {
            administrators = administrators ?? new List<SchoolAdministratorDto>();

            foreach (var administrator in administrators)
            {
                administrator.Color = school.Color1;
            }

            // Titles match only after lower-casing and must otherwise be exact, so "Principal"
            // joins this group while "principal " or "Head Principal" falls through to the
            // unmatched entries. These queries are deferred until the Union chain below is
            // materialized.
            var principals = administrators.Where(x => { return x.Position.ToLower().Equals("principal"); }).OrderBy(x => x.LastName);
            var assistantPrincipal = administrators.Where(x => { return x.Position.ToLower().Equals("assistant principal"); }).OrderBy(x => x.LastName);
            var principalSecretary = administrators.Where(x => { return x.Position.ToLower().Equals("principal secretary"); }).OrderBy(x => x.LastName);
            var athleticDirector = administrators.Where(x => { return x.Position.ToLower().Equals("athletic director"); }).OrderBy(x => x.LastName);
            var assistAthleticDirector = administrators.Where(x => { return x.Position.ToLower().Equals("assistant athletic director"); }).OrderBy(x => x.LastName);
            var athleticsDirector = administrators.Where(x => { return x.Position.ToLower().Equals("athletics director"); }).OrderBy(x => x.LastName);
            var assistAthleticsDirector = administrators.Where(x => { return x.Position.ToLower().Equals("assistant athletics director"); }).OrderBy(x => x.LastName);
            var coach = administrators.Where(x => { return x.Position.ToLower().Equals("coach"); }).OrderBy(x => x.LastName);
            var athleticTrainer = administrators.Where(x => { return x.Position.ToLower().Equals("athletic trainer"); }).OrderBy(x => x.LastName);
            var athleticSecretary = administrators.Where(x => { return x.Position.ToLower().Equals("athletic secretary"); }).OrderBy(x => x.LastName);
            var guidanceCounselor = administrators.Where(x => { return x.Position.ToLower().Equals("guidance counselor"); }).OrderBy(x => x.LastName);
            var wellnessCoordinator = administrators.Where(x => { return x.Position.ToLower().Equals("wellness coordinator"); }).OrderBy(x => x.LastName);

            // Union keeps its inputs in order, so the result runs from principals down to wellness
            // coordinators. It also drops duplicates under the DTO's equality.
            var all = principals
                .Union(assistantPrincipal)
                .Union(principalSecretary)
                .Union(athleticDirector)
                .Union(assistAthleticDirector)
                .Union(athleticsDirector)
                .Union(assistAthleticsDirector)
                .Union(coach)
                .Union(athleticTrainer)
                .Union(athleticSecretary)
                .Union(guidanceCounselor)
                .Union(wellnessCoordinator)
                .ToList();

            // Entries in no known group, ordered by position, e.g. "Librarian" before "Nurse".
            var other = administrators.Except(all).OrderBy(x => x.Position).ToList();

            // Both all and other were materialized with ToList, so clearing the source list here
            // does not empty them.
            administrators.Clear();
            administrators.AddRange(all);
            administrators.AddRange(other);

            var last = administrators.LastOrDefault();

            if (last != null)
            {
                last.IsLastRow = true;
            }
        }

        public List<TableViewSection<SchoolAdministratorDto>> CreateSections(List<SchoolAdministratorDto> administrators)
        {
            var sections = new List<TableViewSection<SchoolAdministratorDto>>();

            var administrationSection = new TableViewSection<SchoolAdministratorDto>();
            administrationSection.HeaderTitle = "ADMINISTRATION";
            administrationSection.Items = administrators;
            sections.Add(administrationSection);

            return sections;
        }
    }
}
