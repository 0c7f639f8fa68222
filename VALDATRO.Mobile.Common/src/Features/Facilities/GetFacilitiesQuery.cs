/*
 * Parameterless query asking for the list of FacilityDto records; it carries no filter values.
 */
namespace VALDATRO.Mobile.Common.Features.Facilities
{
    using System.Collections.Generic;
    using Torvevik.Core.Common.Queries;
    using VALDATRO.Mobile.Common.Features.Security;

    [Api]
    public class GetFacilitiesQuery : IQuery<List<FacilityDto>>
    {
    }
}
