/*
 * Defines the user record returned to the app, and the command and query that create or fetch a
 * user by its Uid string. CreateUserCommandValidator is a FluentValidation validator for the
 * create command and requires a Uid that parses as a Guid.
 */
using Torvevik.Core.Common.Commands;
using Torvevik.Core.Common.Queries;
using FluentValidation;

namespace VALDATRO.Mobile.Common.Features.Security
{
    using System;

    public class UserDto
	{
		#region Auto Props

		public int Id { get; set; }
		public string Uid { get; set; }
		public string DeviceToken { get; set; }
        public bool DeviceTokenSubmitted { get; set; }
        public bool HasFavorites { get; set; }
        public bool TeamNews { get; set; }
        public bool GameBus { get; set; }
        public bool GameStatus { get; set; }
        public bool GameScore { get; set; }
        public bool IsAD { get; set; }

		#endregion
	}

	[Api]
	public class CreateUserCommand : ICommand<UserDto>
	{
		#region Auto Props

		public string Uid { get; set; }
		public DeviceType DeviceType { get; set; }
		#endregion
	}

	public class CreateUserCommandValidator : AbstractValidator<CreateUserCommand>
	{
		public CreateUserCommandValidator()
		{
			// NotEmpty rejects a null, empty or whitespace Uid, and Must then also requires the
			// Uid to parse as a Guid, so any other string fails.
			RuleFor(x => x.Uid).NotEmpty().Must(this.BeValidGuid);
		}

		private bool BeValidGuid(string uid)
		{
			Guid guid;
			// TryParse returns false instead of throwing, so a malformed Uid becomes a validation
			// failure.
			return Guid.TryParse(uid, out guid);
		}
	}

	[Api]
	public class GetUserQuery : IQuery<UserDto>
	{
		public string Uid { get; set; }
	}
}
