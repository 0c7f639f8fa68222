/*
 * Logging contract for plain messages and exceptions; each call accepts optional string properties
 * that default to null.
 */
using System;

using System.Collections.Generic;



namespace VALDATRO.Mobile.Apps.Common.Logging;



public interface ILogger
{

    void Log(string message, Dictionary<string, string> properties = null);

    void LogException(Exception e, Dictionary<string, string> properties = null);

}
