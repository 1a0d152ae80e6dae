namespace Welratra.Controller.Desktop.Logging
{
    using System;

    /// <summary>
    /// Bridge method to log to the DebugLog
    /// </summary>
    /// <param name="formatMessage">The format message.</param>
    /// <param name="args">The arguments.</param>
    /// <returns>A formatted string</returns>
    public delegate string FormatMessageHandler(string formatMessage, params object[] args);

    /// <summary>
    /// Provides standard logging interface for the Desktop Controller code
    /// </summary>
    /// <invariant>
    /// IsLoggingFatalError == IsLoggingError ||
    /// IsLoggingError == IsLoggingWarning ||
    /// IsLoggingWarning == IsLoggingInformation ||
    /// IsLoggingInformation == IsLoggingDebug ||
    /// IsLoggingDebug == IsLoggingTrace
    /// </invariant>
    public interface ILogger
    {
        #region Public Properties

        /// <summary>
        /// The invariant above only requires that two adjacent level flags agree somewhere in the
        /// chain. It does not require that a more severe level is on whenever a less severe one is.
        /// </summary>
        bool IsLoggingFatalError { get; }

        bool IsLoggingError { get; }

        bool IsLoggingWarning { get; }

        bool IsLoggingInformation { get; }

        bool IsLoggingDebug { get; }

        /// <summary>
        /// This is the least severe level. The Log methods are not bound by these flags; they are
        /// there so that callers can test them before building a message.
        /// </summary>
        bool IsLoggingTrace { get; }

        #endregion

        #region Public Methods for trace logging methods
        /// <summary>
        /// Logs a TRACE message.
        /// Use of this method allows for conditional expense of building of the formatCallback
        /// Only used when E-Capture and debug logging are enabled.
        /// </summary>
        void LogTrace(string message);

        /// <summary>
        /// Logs a TRACE message.
        /// Use of this method allows for conditional expense of building of the formatCallback
        /// Only used when E-Capture and debug logging are enabled.
        /// </summary>
        /// example:
        /// <code>
        ///  if (LogManager.CommandTracker.IsTracking)
        ///  {
        ///     this.LogTrace(() => LogManager.FormatMessage("{0}.{1}: About to call {2}", this.GetType().Name, methodInfo.Name, methodName));
        ///  }
        /// </code>
        void LogTrace(Action<FormatMessageHandler> formatCallback);
        #endregion

        #region Public Methods for debug logging methods
        /// <summary>
        /// Logs a DEBUG message.
        /// Use of this method allows for conditional expense of building of the formatCallback
        /// Only used when debug logging is enabled.
        /// </summary>
        /// example:
        /// <code>
        ///   this.LogDebug("Example: {0} : {1}", a, b);
        /// </code>
        void LogDebug(string message);

        /// <summary>
        /// Logs a DEBUG message.
        /// Use of this method allows for conditional expense of building of the formatCallback
        /// Only used when debug logging is enabled.
        /// </summary>
        /// example:
        /// <code>
        ///     this.LogDebug(() => LogManager.FormatMessage("Example: {0} : {1}", a, b));
        /// </code>
        void LogDebug(Action<FormatMessageHandler> formatCallback);
        #endregion

        #region Public Methods for information logging methods
        /// <summary>
        /// Logs an INFORMATION message.
        /// Use of this method allows for conditional expense of building of the formatCallback
        /// Only used when debug logging is enabled.
        /// </summary>
        /// <param name="message">The message.</param>
        void LogInformation(string message);

        /// <summary>
        /// Logs an INFORMATION message.
        /// Use of this method allows for conditional expense of building of the formatCallback
        /// Only used when debug logging is enabled.
        /// </summary>
        /// <param name="formatCallback">The format callback.</param>
        /// <example>
        /// <code>
        /// this.LogInformation(() => LogManager.FormatMessage("{0}.{1}: About to call {2}", this.GetType().Name, methodInfo.Name, methodName));
        /// </code>
        /// </example>
        void LogInformation(Action<FormatMessageHandler> formatCallback);
        #endregion

        #region Public Methods for warning logging methods
        /// <summary>
        /// Logs a WARNING message.
        /// Lowest level warning that will be written to the log file.
        /// </summary>
        /// <param name="message">The message.</param>
        void LogWarning(string message);

        /// <summary>
        /// Logs a WARNING message.
        /// Lowest level warning that will be written to the log file.
        /// Use of this method allows for conditional expense of building of the formatCallback
        /// Only used when debug logging is enabled.
        /// </summary>
        /// <param name="formatCallback">The format callback.</param>
        void LogWarning(Action<FormatMessageHandler> formatCallback);

        /// <summary>
        /// Logs the WARNING message when the warning log is enabled.
        /// </summary>
        /// <param name="ex">The ex.</param>
        void LogWarning(Exception ex);

        /// <summary>
        /// Logs the WARNING message when the warning log is enabled.
        /// </summary>
        /// <param name="ex">The ex.</param>
        /// <param name="message">The message.</param>
        void LogWarning(Exception ex, string message);

        /// <summary>
        /// Logs the WARNING message when the warning log is enabled.
        /// </summary>
        /// <param name="ex">The ex.</param>
        /// <param name="formatCallback">The format callback.</param>
        /// <example>Example format call back that will only be called when we are logging warnings.
        /// <code>
        ///   this.LogWarning(ex, () => LogManager.FormatMessage("Blazown {0}", ex));
        /// </code>
        /// </example>
        void LogWarning(Exception ex, Action<FormatMessageHandler> formatCallback);
        #endregion

        #region Public Methods for error logging methods
        /// <summary>
        /// Logs an ERROR message.
        /// Lowest level error that will be written to the log file.
        /// </summary>
        /// <param name="message">The message.</param>
        void LogError(string message);

        /// <summary>
        /// Logs an ERROR message.
        /// Lowest level error that will be written to the log file.
        /// Use of this method allows for conditional expense of building of the formatCallback
        /// Only used when debug logging is enabled.
        /// </summary>
        /// <param name="formatCallback">The format callback.</param>
        /// <example>Example nested thread handler
        /// <code>
        /// this.LogError(() => LogManager.FormatMessage("{0}.SendMessage(method:{1})", GetType().Name, msg));
        /// </code>
        /// </example>
        void LogError(Action<FormatMessageHandler> formatCallback);

        /// <summary>
        /// Logs the ERROR message when the error log is enabled.
        /// </summary>
        /// <param name="ex">The ex.</param>
        void LogError(Exception ex);

        /// <summary>
        /// Logs the ERROR message when the error log is enabled.
        /// </summary>
        /// <param name="ex">The ex.</param>
        /// <param name="message">The message.</param>
        void LogError(Exception ex, string message);

        /// <summary>
        /// Logs the ERROR message when the error log is enabled.
        /// </summary>
        /// <param name="ex">The ex.</param>
        /// <param name="formatCallback">The format callback.</param>
        void LogError(Exception ex, Action<FormatMessageHandler> formatCallback);
        #endregion

        #region Public Methods for FATAL ERROR logging methods
        /// <summary>
        /// Logs a FATAL ERROR message.
        /// This is the highest level error that can be written to the log file.
        /// </summary>
        /// <param name="message">The message.</param>
        void LogFatalError(string message);

        /// <summary>
        /// Logs a FATAL ERROR message.
        /// This is the highest level error that can be written to the log file.
        /// Use of this method allows for conditional expense of building of the formatCallback
        /// Only used when fatal error logging is enabled.
        /// </summary>
        /// <param name="formatCallback">The format callback.</param>
        /// <example>Example nested thread handler
        /// <code>
        /// this.LogFatalError(() => LogManager.FormatMessage("{0}.SendMessage(method:{1})", GetType().Name, msg));
        /// </code>
        /// </example>
        void LogFatalError(Action<FormatMessageHandler> formatCallback);

        /// <summary>
        /// Logs the FATAL ERROR message when the fatal error log is enabled.
        /// </summary>
        /// <param name="ex">The ex.</param>
        void LogFatalError(Exception ex);

        /// <summary>
        /// Logs a FATAL ERROR message together with the exception that caused it. Implementations
        /// are expected to honour IsLoggingFatalError in the same way as the other exception
        /// overloads.
        /// </summary>
        void LogFatalError(Exception ex, string message);

        /// <summary>
        /// Logs the FATAL ERROR message when the fatal error log is enabled.
        /// </summary>
        /// <param name="ex">The ex.</param>
        /// <param name="formatCallback">The format callback.</param>
        void LogFatalError(Exception ex, Action<FormatMessageHandler> formatCallback);
        #endregion
    }
}
