using System.Collections.Generic;

namespace Torvevik.Core.Mobile.Common.Logger
{
    /// <summary>
    /// Contract for an in-app log that can be read back as a list of messages.
    /// </summary>
    public interface ILogger
    {
        /// <summary>
        /// Add an item to the log
        /// </summary>
        /// <param name="toLog">The message to add to the log</param>
        void Log(string toLog);

        /// <summary>
        /// Get all of the items in the log
        /// </summary>
        /// <returns>list of log items</returns>
        List<string> GetLog();
    }
}
