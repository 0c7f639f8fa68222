/*
 * Command pairing a user id with a device token and returning no result; its validator needs a
 * positive id and a non-blank token.
 */
using Torvevik.Core.Common.Commands;
using FluentValidation;
using VALDATRO.Mobile.Common.Features.Security;

namespace VALDATRO.Mobile.Common.Features.Notifications
{
    [Api]
    public class RegisterDeviceTokenCommand : ICommand
    {
        public int UserId { get; set; }
        
        public string DeviceToken { get; set; }
    }
    
    public class RegisterDeviceTokenCommandValidator : AbstractValidator<RegisterDeviceTokenCommand>
    {
        public RegisterDeviceTokenCommandValidator()
        {
            // GreaterThan(0) also rejects negative ids, which the NotEmpty checks on other
            // commands would let through.
            RuleFor(x => x.UserId).GreaterThan(0);
            RuleFor(x => x.DeviceToken).NotEmpty();
        }
    }
}
