/*
 * Builds the table sections for the school list. Favorited schools go under "FAVORITES" and the
 * rest under "ALL SCHOOLS", each sorted by name. ApplySearchFilters narrows the list by name
 * prefix and then reuses CreateSections, so both paths produce the same layout.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Torvevik.Core.Mobile.Common.UI;
using VALDATRO.Mobile.Common.Features.Schools;

namespace VALDATRO.Mobile.Apps.Common.Services
{
	public class FavoritesService
	{
		public List<TableViewSection<SchoolDto>> CreateSections(List<SchoolDto> schools)
		{
			var sections = new List<TableViewSection<SchoolDto>>();
			var favoritedSchools = schools.Where(x => x.IsFavorited);
			var nonFavoritedSchools = schools.Where(x => !x.IsFavorited);

			// A section is added only when it has items, so the result can hold zero, one or two
			// sections.
			if (favoritedSchools.Any()) {
				var favoritesSection = new TableViewSection<SchoolDto>();
				favoritesSection.HeaderTitle = "FAVORITES";
				favoritesSection.Items = favoritedSchools.OrderBy(x => x.Name).ToList();
				sections.Add(favoritesSection);
			}

			if (nonFavoritedSchools.Any()) {
				var allSchoolsSection = new TableViewSection<SchoolDto>();
				allSchoolsSection.HeaderTitle = "ALL SCHOOLS";
				allSchoolsSection.Items = nonFavoritedSchools.OrderBy(x => x.Name).ToList();
				sections.Add(allSchoolsSection);
			}

			return sections;
		}

		public List<TableViewSection<SchoolDto>> ApplySearchFilters(string searchText, List<SchoolDto> schools)
		{
			searchText = searchText.Trim();
			if (string.IsNullOrEmpty(searchText)) {
				return CreateSections(schools);
			}
			// Case-insensitive prefix match on the trimmed text. For example, "lin" matches
			// "Lincoln High" but not "North Lincoln".
			var filteredSchools = schools.Where(x => x.Name.ToLower().StartsWith(searchText.ToLower())).ToList();

			return CreateSections(filteredSchools);
		}
	}
}
