/*
 * Reschedule request reusing every EditEventCommand field under its own type, with a looser
 * validator.
 */
namespace VALDATRO.Mobile.Common.Features.Ad
{
    using Torvevik.Core.Common.Commands;
    using Torvevik.Core.Common.Validation;
    using FluentValidation;
    using VALDATRO.Mobile.Common.Features.Infractions;
    using VALDATRO.Mobile.Common.Features.Security;

    [Api]
    public class RescheduleEventCommand : EditEventCommand
    {
    }

    public class RescheduleEventCommandValidator : AbstractValidator<RescheduleEventCommand>
    {
        /// <summary>
        /// Only ApiGameId is checked here, so unlike EditEventCommandValidator a null NewDate
        /// passes.
        /// </summary>
        public  RescheduleEventCommandValidator()
        {
            RuleFor(x => x.ApiGameId).NotEmpty();
        }
    }
}
