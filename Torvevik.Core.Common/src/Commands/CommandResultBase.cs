/*
 * Holds the outcome of a command: a list of validation errors and, in the generic form, a result
 * value.
 */
using System.Collections.Generic;
using System.Linq;
using Torvevik.Core.Common.Validation;

namespace Torvevik.Core.Common.Commands
{
    public class CommandResultBase
    {
        public CommandResultBase()
        {
            Errors = new List<ValidationError>();
        }

        public List<ValidationError> Errors { get; set; }

        public bool HasErrors
        {
            // A null list and an empty list both count as no errors.
            get { return Errors != null && Errors.Any(); }
        }
    }

    public class CommandResultBase<TResult> : CommandResultBase
    {
        public TResult Result { get; set; }
    }
}
