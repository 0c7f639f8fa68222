/*
 * Query objects for a school's administrators, for a school's sports as seen by a given user, and
 * for a user's search data, plus the result shapes they return. SchoolSportDto groups TeamDto
 * items under one sport and can deep-copy itself. SearchDto collects schools and sports and starts
 * with empty lists.
 */
namespace VALDATRO.Mobile.Common.Features.Schools
{
    using System.Collections.Generic;
    using System.Linq;
    using VALDATRO.Mobile.Common.Features.Favorites;
    using VALDATRO.Mobile.Common.Features.Security;
    using Torvevik.Core.Common.Queries;
    using VALDATRO.Mobile.Common.Features.Teams;

    [Api]
    public class GetSchoolAdministratorsFromApiQuery : IQuery<List<SchoolAdministratorDto>>
    {
        public int ApiSchoolId { get; set; }
    }

    [Api]
    public class GetSchoolSportsQuery : IQuery<List<SchoolSportDto>>
    {
        public int UserId { get; set; }
        public int ApiSchoolId { get; set; }
    }

    [Api]
    public class GetSearchDtoQuery : IQuery<SearchDto>
    {
        public int UserId { get; set; }
    }

    /// <summary>
    /// Extends SportDto with a single Team, so one instance pairs a sport with one team instead of
    /// the grouped Teams list of SchoolSportDto.
    /// </summary>
    public class SchoolSportDapperResponse : VALDATRO.Mobile.Common.Features.Sports.SportDto
    {
        public TeamDto Team { get; set; }
    }

    public class SchoolSportDto : VALDATRO.Mobile.Common.Features.Sports.SportDto
    {
        public bool ContainsFavorites { get; set; }
        public IEnumerable<TeamDto> Teams { get; set; }

        /// <summary>
        /// The copy gets a new Teams list built with TeamDto.Clone, so changing IsFavorited or
        /// IsLastRow on a cloned team leaves the original untouched. Teams is enumerated here, so
        /// it must be set before calling.
        /// </summary>
        public SchoolSportDto Clone()
        {
            return new SchoolSportDto()
            {
                Id = this.Id,
                Name = this.Name,
                IsFavorited = this.IsFavorited,
                ContainsFavorites = this.ContainsFavorites,
                Teams = this.Teams.Select(x => x.Clone()).ToList()
            };
        }
    }

    public class SearchDto
    {
        /// <summary>
        /// Both lists start empty, so a new instance can be filled with Add straight away.
        /// </summary>
        public SearchDto()
        {
            Schools = new List<SchoolDto>();
            Sports = new List<VALDATRO.Mobile.Common.Features.Sports.SportDto>();
        }

        public List<SchoolDto> Schools { get; set; }
        public List<VALDATRO.Mobile.Common.Features.Sports.SportDto> Sports { get; set; }
    }
}
