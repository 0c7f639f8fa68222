/*
 * Carries a user id and credentials as a command answered with an AdLoginResult, plus validation
 * rules that require all three fields.
 */
namespace VALDATRO.Mobile.Common.Features.Ad
{
    using Torvevik.Core.Common.Commands;
    using Torvevik.Core.Common.Validation;
    using FluentValidation;
    using VALDATRO.Mobile.Common.Features.Infractions;
    using VALDATRO.Mobile.Common.Features.Security;

    [Api]
    public class AdLoginCommand : IAuthenticated, ICommand<AdLoginResult>
    {
        public int UserId { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
    }

    public class AdLoginCommandValidator : AbstractValidator<AdLoginCommand>
    {
        public  AdLoginCommandValidator()
        {
            // NotEmpty on an int fails only for 0, so an unset UserId is caught; on the strings it
            // also rejects null and whitespace-only values.
            RuleFor(x=>x.UserId).NotEmpty();
            RuleFor(x => x.Username).NotEmpty();
            RuleFor(x => x.Password).NotEmpty();
        }
    }

    public class AdLoginResult
    {
        public bool Success { get; set; }
    }
}
