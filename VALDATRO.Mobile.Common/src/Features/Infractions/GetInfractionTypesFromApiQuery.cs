/*
 * Credentialed query for infraction types, plus a conversion that turns each type into a view
 * model, splitting its name from a bracketed suffix.
 */
using Torvevik.Core.Common.Queries;
using VALDATRO.Mobile.Common.Features.Ad;
using VALDATRO.Mobile.Common.Features.Security;
using System;

namespace VALDATRO.Mobile.Common.Features.Infractions
{
    [Api]
    public class GetInfractionTypesFromApiQuery : IAuthenticated, IQuery<AuthenticatedResponse<InfractionTypeDto>>
    {
        public string Username { get; set; }
        public string Password { get; set; }
    }

    public class InfractionTypeDto
    {
        public int ApiId { get; set; }
        public string Name { get; set; }

        /// <summary>
        /// Name must contain '(' or parts[1] is out of range. For example "Abc (X)" splits into
        /// "Abc " and "X)", giving Name "Abc " with its trailing space and RY "X"; any text after a
        /// second '(' is dropped.
        /// </summary>
        public InfractionTypeViewModel ToViewModel()
        {
            var parts = Name.Split(new[] { '(' });

            var infraction = parts[0];
            var ry = parts[1].Replace("(", string.Empty).Replace(")", string.Empty);

            return new InfractionTypeViewModel
            {
                ApiId = ApiId,
                Name = infraction,
                RY = ry
            };
        }
    }

    public class InfractionTypeViewModel
    {
        /// <summary>
        /// Display rebuilds the text in the form "Name (RY)"; the space kept on Name from the split
        /// means "Abc (X)" comes back with two spaces before the bracket.
        /// </summary>
        public string Display { get { return string.Format("{0} ({1})", Name, RY); } }
        public int ApiId { get; set; }
        public string Name { get; set; }
        public string RY { get; set; }
    }
}
