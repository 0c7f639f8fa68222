/*
 * Defines an authenticated command to postpone one game, identified by its API id and both team
 * API ids, answered with an AuthenticatedResponse, plus its FluentValidation validator.
 */
namespace VALDATRO.Mobile.Common.Features.Ad
{
    using Torvevik.Core.Common.Commands;
    using Torvevik.Core.Common.Validation;
    using FluentValidation;
    using VALDATRO.Mobile.Common.Features.Infractions;
    using VALDATRO.Mobile.Common.Features.Security;

    [Api]
    public class PostponeEventCommand : IAuthenticated, ICommand<AuthenticatedResponse>
    {
        public int ApiGameId { get; set; }
        /// <summary>
        /// Username and Password travel inside the command, and the validator never checks them, so
        /// empty credentials still pass.
        /// </summary>
        public string Username { get; set; }
        public string Password { get; set; }
        public int HomeTeamApiId { get; set; }
        public int AwayTeamApiId { get; set; }
    }

    public class PostponeEventCommandValidator : AbstractValidator<PostponeEventCommand>
    {
        public PostponeEventCommandValidator()
        {
            // Only the game id is required; team ids may be zero.
            RuleFor(x => x.ApiGameId).NotEmpty();
        }
    }
}
