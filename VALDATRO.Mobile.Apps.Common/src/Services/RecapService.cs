/*
 * Removes every backslash character from a game recap, returns an empty string for null or empty
 * input, and holds the fixed recap dialog texts.
 */
using System;

namespace VALDATRO.Mobile.Apps.Common.Services
{
    public class RecapService
    {
        public string SanitizeRecap(string recap)
        {
            if(string.IsNullOrEmpty(recap))
                return string.Empty;

            return recap.Replace("\\", string.Empty);
        }

        public string EmptyRecapMessage { get { return "A recap has not been posted for this game."; } }
        public string ConfirmTitle { get { return "Confirm"; } }
        public string ConfirmMessage { get { return "Are you sure you want to submit this game recap?"; } }
    }
}
