/*
 * Parses a string to DateTime without throwing; null or unparsable text yields DateTime.MinValue,
 * the value TryParse leaves behind.
 */
using System;
using Torvevik.Core.Common.Validation;

namespace VALDATRO.Mobile.Common.Extensions
{
    public static class StringExtensions
    {
        public static DateTime ConvertToDateTime(this string value)
        {
            DateTime result;
            DateTime.TryParse(value, out result);
            return result;
        }
    }
}
