using System;

namespace Welratra.Controller.Desktop.Logging
{
    /// <summary>
    /// This interface represents an abstraction of logging for this welratra controller desktop
    /// application.  All logging strings are subject to localization, so we must pass along format strings
    /// and format them lazily (only if they are needed) within Boost.
    /// </summary>
    public interface ILogger
    {
        /// <summary>
        /// Each level has two overloads: a plain string, and a callback that receives a
        /// FormatMessageHandler. With the callback, arguments go to the formatter instead of being
        /// built into a string up front.
        /// </summary>
        void LogTrace(string message);
        void LogTrace(Action<FormatMessageHandler> formatCallback);

        void LogDebug(string message);
        void LogDebug(Action<FormatMessageHandler> formatCallback);

        void LogInformation(string message);
        void LogInformation(Action<FormatMessageHandler> formatCallback);

        void LogWarning(string message);
        void LogWarning(Action<FormatMessageHandler> formatCallback);

        /// <summary>
        /// Exception overloads exist only for Warning, Error and FatalError.
        /// </summary>
        void LogWarning(Exception ex);
        void LogWarning(Exception ex, string message);
        void LogWarning(Exception ex, Action<FormatMessageHandler> formatCallback);

        void LogError(string message);
        void LogError(Action<FormatMessageHandler> formatCallback);

        void LogError(Exception ex);
        void LogError(Exception ex, string message);
        void LogError(Exception ex, Action<FormatMessageHandler> formatCallback);

        void LogFatalError(string message);
        void LogFatalError(Action<FormatMessageHandler> formatCallback);

        void LogFatalError(Exception ex);
        void LogFatalError(Exception ex, string message);
        void LogFatalError(Exception ex, Action<FormatMessageHandler> formatCallback);

        /// <summary>
        /// Check these flags before building costly text for the string overloads.
        /// </summary>
        bool IsLoggingFatalError { get; }
        bool IsLoggingError { get; }
        bool IsLoggingWarning { get; }
        bool IsLoggingInformation { get; }
        bool IsLoggingDebug { get; }
        bool IsLoggingTrace { get; }
    }
}
