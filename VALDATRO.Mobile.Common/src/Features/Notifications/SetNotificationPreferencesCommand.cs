/*
 * Command setting a user's four notification switches and returning no result; only UserId is
 * validated, and 0 fails.
 */
using Torvevik.Core.Common.Commands;
using FluentValidation;
using VALDATRO.Mobile.Common.Features.Security;

namespace VALDATRO.Mobile.Common.Features.Notifications
{
    [Api]
    public class SetNotificationPreferencesCommand : ICommand
    {
        public int UserId {get;set;}
        /// <summary>
        /// Bools default to false, so any switch left out of a request arrives as false.
        /// </summary>
        public bool TeamNews {get;set;}
        public bool GameBus {get;set;}
        public bool GameStatus {get;set;}
        public bool GameScore {get;set;}
    }

    public class SetNotificationPreferencesCommandValidator : AbstractValidator<SetNotificationPreferencesCommand>
    {
        public SetNotificationPreferencesCommandValidator()
        {
            RuleFor(x => x.UserId).NotEmpty();
        }
    }
}
