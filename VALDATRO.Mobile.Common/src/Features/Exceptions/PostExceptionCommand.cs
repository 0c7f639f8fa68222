/*
 * Describes an exception as plain data and wraps it in a command object that carries it; neither
 * type has logic of its own.
 */
using Torvevik.Core.Common.Commands;
using VALDATRO.Mobile.Common.Features.Security;

namespace VALDATRO.Mobile.Common.Features.Exceptions
{
    using Torvevik.Core.Common.Validation;

    public class ExceptionDto
    {
        public string Type { get; set; }
        public string Message { get; set; }
        public string StackTrace { get; set; }
        /// <summary>
        /// Inner exceptions form a chain, one level per DTO, and a null value ends the chain.
        /// </summary>
        public ExceptionDto InnerException { get; set; }
    }

    [Api]
    [IgnoreValidation]
    public class PostExceptionCommand : ICommand
    {
        public ExceptionDto Exception;
    }
}
