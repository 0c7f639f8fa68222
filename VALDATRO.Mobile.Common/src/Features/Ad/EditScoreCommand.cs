/*
 * Request to submit a game's two scores, whether the low score wins, and per-team infraction
 * lists, with credentials; answered with an AuthenticatedResponse.
 */
namespace VALDATRO.Mobile.Common.Features.Ad
{
    using Torvevik.Core.Common.Commands;
    using Torvevik.Core.Common.Validation;
    using FluentValidation;
    using VALDATRO.Mobile.Common.Features.Infractions;
    using VALDATRO.Mobile.Common.Features.Security;
    using System.Collections.Generic;

    [Api]
    public class EditScoreCommand : IAuthenticated, ICommand<AuthenticatedResponse>
    {
        public string Username { get; set; }
        public string Password { get; set; }
        public int GameApiId { get; set; }
        public int HomeTeamApiId { get; set; }
        public int AwayTeamApiId { get; set; }
        public int HomeSchoolApiId { get; set; }
        public int AwaySchoolApiId { get; set; }
        /// <summary>
        /// Scores travel as strings, and the validator puts no check on their presence or format.
        /// </summary>
        public string HomeScore { get; set; }
        public string AwayScore { get; set; }
        public bool LowScoreWins {get;set;}

        /// <summary>
        /// Both infraction lists start empty, and their setters replace null with a new empty list,
        /// so code reading them needs no null check.
        /// </summary>
        private List<InfractionDto> homeInfractions = new List<InfractionDto>();
        public List<InfractionDto> HomeInfractions { get { return homeInfractions; } set { homeInfractions = value ?? new List<InfractionDto>(); } }

        private List<InfractionDto> awayInfractions = new List<InfractionDto>();
        public List<InfractionDto> AwayInfractions { get { return awayInfractions; } set { awayInfractions = value ?? new List<InfractionDto>(); } }
    }

    public class EditScoreCommandValidator : AbstractValidator<EditScoreCommand>
    {
        /// <summary>
        /// Requires nonzero game and school ids; team ids, scores and infractions are not
        /// validated.
        /// </summary>
        public  EditScoreCommandValidator()
        {
            RuleFor(x => x.GameApiId).NotEmpty();
            RuleFor(x => x.HomeSchoolApiId).NotEmpty();
            RuleFor(x => x.AwaySchoolApiId).NotEmpty();
        }
    }
}
