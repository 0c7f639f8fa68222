/*
 * Credentialed query whose reply is an AuthenticatedResponse holding a list of bus companies, each
 * an ApiId and a Name.
 */
using Torvevik.Core.Common.Queries;
using Torvevik.Core.Common.Validation;
using VALDATRO.Mobile.Common.Features.Ad;
using VALDATRO.Mobile.Common.Features.Security;

namespace VALDATRO.Mobile.Common.Features.Buses
{
    [Api]
    public class GetBusCompaniesFromApiQuery : IAuthenticated, IQuery<AuthenticatedResponse<BusCompanyDto>>
    {
        public string Username { get; set; }
        public string Password { get; set; }
    }

    public class BusCompanyDto
    {
        public int ApiId { get; set; }
        public string Name { get; set; }
    }
}
