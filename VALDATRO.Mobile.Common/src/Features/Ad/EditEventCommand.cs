/*
 * Request to change a game's date, time, facility or bus time, carrying the original values beside
 * the requested ones plus credentials; answered with an AuthenticatedResponse.
 */
namespace VALDATRO.Mobile.Common.Features.Ad
{
    using Torvevik.Core.Common.Commands;
    using Torvevik.Core.Common.Validation;
    using FluentValidation;
    using VALDATRO.Mobile.Common.Features.Infractions;
    using VALDATRO.Mobile.Common.Features.Security;
    using System;

    [Api]
    public class EditEventCommand : IAuthenticated, ICommand<AuthenticatedResponse>
    {
        public  int ApiGameId { get; set; }
        public  int HomeTeamApiId { get; set; }
        public  int AwayTeamApiId { get; set; }
        /// <summary>
        /// Original fields hold the values before the change, while the New fields and FacilityId
        /// hold the requested ones; the nullable ones can stay unset.
        /// </summary>
        public DateTime OriginalDate { get; set; }
        public DateTime? OriginalTime { get; set; }
        public int OriginalFacilityId { get; set; }
        public DateTime? OriginalBusTime { get; set; }
        public DateTime? NewDate { get; set; }
        public DateTime? NewTime { get; set; }
        public int? FacilityId { get; set; }
        public DateTime? NewBusTime { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
    }

    public class EditEventCommandValidator : AbstractValidator<EditEventCommand>
    {
        /// <summary>
        /// Only ApiGameId and NewDate are required: a game id of 0, or a null or default NewDate,
        /// fails; time, facility and bus fields are not checked.
        /// </summary>
        public  EditEventCommandValidator()
        {
            RuleFor(x => x.ApiGameId).NotEmpty();
            RuleFor(x => x.NewDate).NotEmpty();
        }
    }
}
