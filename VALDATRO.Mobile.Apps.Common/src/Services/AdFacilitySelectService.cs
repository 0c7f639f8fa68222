/*
 * Arranges facilities into alphabetical sections for a picker and filters them by a typed name
 * prefix.
 */
using Torvevik.Core.Mobile.Common.UI;
using VALDATRO.Mobile.Common.Features.Facilities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace VALDATRO.Mobile.Apps.Common.Services
{
    public class AdFacilitySelectService
    {
        public List<TableViewSection<FacilityDto>> CreateSections(List<FacilityDto> facilities)
        {

            // Groups by the upper-cased first letter; null or empty names share the empty-key
            // section, which sorts first, and items within a section sort by name regardless of
            // case.
            return facilities.GroupBy(x => string.IsNullOrEmpty(x.Name) ? string.Empty : x.Name.Substring(0, 1).ToUpper()).Select(
                x => new TableViewSection<FacilityDto>()
                {
                    HeaderTitle = x.Key,
                    Items = x.OrderBy(t => (t.Name ?? string.Empty).ToUpper()).ToList()
                }).OrderBy(x => x.HeaderTitle).ToList();
        }

        public List<FacilityDto> ApplySearchFilters(string searchText, List<FacilityDto> facilities)
        {
            // searchText must not be null. Blank text returns the same list instance; otherwise
            // the result is a new list of facilities whose names start with the text, ignoring
            // case.
            searchText = searchText.Trim();
            if (!string.IsNullOrEmpty(searchText))
            {
                return facilities.Where(x => (x.Name ?? string.Empty).ToLower().StartsWith(searchText.ToLower())).ToList();
            }

            return facilities;
        }

    }
}
