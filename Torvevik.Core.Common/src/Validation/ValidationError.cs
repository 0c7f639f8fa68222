using System;

namespace Torvevik.Core.Common.Validation
{
    public class ValidationError
    {
        public string ErrorMessage { get; set; }
    }

    /// <summary>
    /// Marks a command that is sent without validation.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class IgnoreValidationAttribute : Attribute
    {
    }
}
