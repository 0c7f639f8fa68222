/*
 * Command that sends a custom message to teams of a school, answered with a success flag and a
 * collection of validation errors.
 */
using System.Collections.Generic;
using Torvevik.Core.Common.Commands;
using FluentValidation;
using VALDATRO.Mobile.Common.Features.Security;
using Torvevik.Core.Common.Validation;

namespace VALDATRO.Mobile.Common.Features.Notifications
{
    [Api]
    public class SendCustomNotificationCommand : ICommand<SendPushNotificationResult>
    {
        public int ApiSchoolId { get; set; }
        public List<int> ApiTeamIds { get; set; }
        /// <summary>
        /// The validator leaves Sound unchecked.
        /// </summary>
        public string Sound { get; set; }
        public string Message { get; set; }
    }
    
    public class SendCustomNotificationCommandValidator : AbstractValidator<SendCustomNotificationCommand>
    {
        public SendCustomNotificationCommandValidator()
        {
            RuleFor(x => x.ApiSchoolId).NotEmpty();
            // NotEmpty on the list fails for null or for a list with no items, so at least one
            // team id is required.
            RuleFor(x => x.ApiTeamIds).NotEmpty();
            RuleFor(x => x.Message).NotEmpty();
        }
    }

    public class SendPushNotificationResult
    {
        public bool Success { get; set; }
        /// <summary>
        /// Errors has no default, so it stays null unless set.
        /// </summary>
        public ICollection<ValidationError> Errors {get;set;}
    }
}
