/*
 * Defines an authenticated command that sends recap text for one game and gets back an
 * AuthenticatedResponse, plus a FluentValidation validator run against it.
 */
namespace VALDATRO.Mobile.Common.Features.Ad
{
    using Torvevik.Core.Common.Commands;
    using Torvevik.Core.Common.Validation;
    using FluentValidation;
    using VALDATRO.Mobile.Common.Features.Infractions;
    using VALDATRO.Mobile.Common.Features.Security;

    [Api]
    public class EditRecapCommand : IAuthenticated, ICommand<AuthenticatedResponse>
    {
        public int ApiGameId { get; set; }
        public string Recap { get; set; }
        /// <summary>
        /// Credentials travel in the command body, as in the other IAuthenticated commands here,
        /// and no rule checks them.
        /// </summary>
        public string Username { get; set; }
        public string Password { get; set; }
    }

    public class EditRecapCommandValidator : AbstractValidator<EditRecapCommand>
    {
        public  EditRecapCommandValidator()
        {
            // Only the game id is checked; a null or empty Recap passes.
            RuleFor(x => x.ApiGameId).NotEmpty();
        }
    }
}
