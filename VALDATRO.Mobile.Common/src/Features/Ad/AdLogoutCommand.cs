/*
 * Command holding just a user id; it reuses AdLoginResult as its reply, and its validator rejects
 * a UserId of 0.
 */
namespace VALDATRO.Mobile.Common.Features.Ad
{
    using Torvevik.Core.Common.Commands;
    using Torvevik.Core.Common.Validation;
    using FluentValidation;
    using VALDATRO.Mobile.Common.Features.Infractions;
    using VALDATRO.Mobile.Common.Features.Security;

    [Api]
    public class AdLogoutCommand : ICommand<AdLoginResult>
    {
        public int UserId { get; set; }
    }

    public class AdLogoutCommandValidator : AbstractValidator<AdLogoutCommand>
    {
        public  AdLogoutCommandValidator()
        {
            RuleFor(x=>x.UserId).NotEmpty();
        }
    }
}
