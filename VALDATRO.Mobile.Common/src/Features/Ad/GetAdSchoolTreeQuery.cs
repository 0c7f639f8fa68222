/*
 * Credentialed query returning schools, each with its teams, inside an AuthenticatedResponse; both
 * levels share ApiId and Name from NamedTreeDto.
 */
using System.Collections.Generic;
using Torvevik.Core.Common.Queries;
using VALDATRO.Mobile.Common.Features.Ad;
using VALDATRO.Mobile.Common.Features.Security;

namespace VALDATRO.Mobile.Common.Features.Ad
{
    [Api]
    public class GetAdSchoolTreeQuery : IAuthenticated, IQuery<AuthenticatedResponse<SchoolTreeDto>>
    {
        public string Username { get; set; }
        public string Password { get; set; }
    }

    public class NamedTreeDto
    {
        public int ApiId { get; set; }
        public string Name { get; set; }
    }

    public class SchoolTreeDto :NamedTreeDto
    {
        /// <summary>
        /// Teams has no default, so it stays null unless set.
        /// </summary>
        public List<TeamTreeDto> Teams { get; set; }
    }

    public class TeamTreeDto : NamedTreeDto
    {
        public bool IsSelected { get; set; } 
    }

}
