/*
 * Declares delegates for a log sink, an assertion-failure callback, and a formatter of format
 * strings with arguments.
 */
using System;

namespace Welratra.Controller.Desktop.Logging
{
    public delegate void LogHandler(string module, Int32 level, string message);
    public delegate void AssertionFailureHandler(string fileName, int lineNumber, string assertionText);

    public delegate string FormatMessageHandler(string formatMessage, params object[] args);
}
