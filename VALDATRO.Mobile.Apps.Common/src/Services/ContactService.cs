/*
 * Reduces a phone string to a run of digits for dialing and builds the message shown when dialing
 * fails.
 */
using System;

namespace VALDATRO.Mobile.Apps.Common.Services
{
    public class ContactService
    {
        public string CleanPhone(string phone)
        {
            var res = string.Empty;
            phone = phone.Replace("(", "")
                         .Replace(")", "")
                         .Replace(" ", "")
                         .Replace("-", "");
            
            // Only the leading digits survive. "(555) 123-4567 x8" becomes "5551234567x8" after
            // stripping and then "5551234567", while a leading "+" yields an empty string.
            foreach (char c in phone)
            {
                if (!Char.IsDigit(c))
                    break;
                res += c;
            }
            return res.Trim();
        }

        public string GetDialFailureMessage(string phoneDigits)
        {
            return string.Format("Failed to dial {0}. Please try manually.", phoneDigits);
        }
    }
}
