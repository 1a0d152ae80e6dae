namespace Welratra.Controller.Desktop.Logging
{
	using System;


	// debug logger delegates/interfaces
	public interface ILogger
	{
		/// <summary>
		/// The level checks are declared in the order FatalError down to Trace. Test the matching
		/// flag before building a costly message, so no formatting happens when that level is off.
		/// </summary>
		bool IsLoggingFatalError { get; }

		bool IsLoggingError { get; }

		bool IsLoggingWarning { get; }

		bool IsLoggingInformation { get; }

		bool IsLoggingDebug { get; }

		/// <summary>
		/// Trace is the last and finest level; it guards the LogTrace overloads.
		/// </summary>
		bool IsLoggingTrace { get; }

		/// <summary>
		/// Log ma message.
		/// </summary>
		/// <param name="message">Message (must be safe for String.Format and can include C# format specifiers that Log everything.Create understands).</param>
		void LogTrace(string message);

		/// <summary>
		/// Log a message constructed by using the callback to format arguments.
		/// </summary>
		/// <param name="formatCallback">Callback with format arguments to be applied to the callback's format string.</param>
		void LogTrace(Action<FormatMessageHandler> formatCallback);

		/// <summary>
		/// Logs a message as 'debug'.
		/// </summary>
		/// <param name="message">Message (must be safe for String.Format and can include C# format specifiers that Log everything.Create understands).</param>
		void LogDebug(string message);

		/// <summary>
		/// Log a message constructed by using the callback to format arguments.
		/// </summary>
		/// <param name="formatCallback">Callback with format arguments to be applied to the callback's format string.</param>
		void LogDebug(Action<FormatMessageHandler> formatCallback);

		/// <summary>
		/// Logs a message as 'information'.
		/// </summary>
		/// <param name="message">Message (must be safe for String.Format and can include C# format specifiers that Log everything.Create understands).</param>
		void LogInformation(string message);

		/// <summary>
		/// Log a message constructed by using the callback to format arguments.
		/// </summary>
		/// <param name="formatCallback">Callback with format arguments to be applied to the callback's format string.</param>
		void LogInformation(Action<FormatMessageHandler> formatCallback);

		/// <summary>
		/// Logs a message as 'warning'.
		/// </summary>
		/// <param name="message">Message (must be safe for String.Format and can include C# format specifiers that Log everything.Create understands).</param>
		void LogWarning(string message);

		/// <summary>
		/// Log a message constructed by using the callback to format arguments.
		/// </summary>
		/// <param name="formatCallback">Callback with format arguments to be applied to the callback's format string.</param>
		void LogWarning(Action<FormatMessageHandler> formatCallback);

		/// <summary>
		/// Logs an exception as a warning.
		/// </summary>
		/// <param name="ex">The exception to log</param>
		void LogWarning(Exception ex);

		/// <summary>
		/// Logs an exception as a warning.
		/// </summary>
		/// <param name="ex">The exception to log</param>
		/// <param name="message">Additional message</param>
		void LogWarning(Exception ex, string message);

		/// <summary>
		/// Logs an exception as a warning. The message will only be constructed if this message is actually logged.
		/// </summary>
		/// <param name="ex">The exception to log</param>
		/// <param name="formatCallback">Format message, with arguments</param>
		void LogWarning(Exception ex, Action<FormatMessageHandler> formatCallback);

		/// <summary>
		/// Logs a message as 'error'.
		/// </summary>
		/// <param name="message">Message (must be safe for String.Format and can include C# format specifiers that Log everything.Create understands).</param>
		void LogError(string message);

		/// <summary>
		/// Log a message constructed by using the callback to format arguments.
		/// </summary>
		/// <param name="formatCallback">Callback with format arguments to be applied to the callback's format string.</param>
		void LogError(Action<FormatMessageHandler> formatCallback);

		/// <summary>
		/// Logs an exception as an error.
		/// </summary>
		/// <param name="ex">The exception to log</param>
		void LogError(Exception ex);

		/// <summary>
		/// Logs an exception as an error.
		/// </summary>
		/// <param name="ex">The exception to log</param>
		/// <param name="message">Additional message</param>
		void LogError(Exception ex, string message);

		/// <summary>
		/// Logs an exception as an error. The message will only be constructed if this message is actually logged.
		/// </summary>
		/// <param name="ex">The exception to log</param>
		/// <param name="formatCallback">Format message, with arguments</param>
		void LogError(Exception ex, Action<FormatMessageHandler> formatCallback);

		/// <summary>
		/// Logs a message as 'fatalError'.
		/// </summary>
		/// <param name="message">Message (must be safe for String.Format and can include C# format specifiers that Log everything.Create understands).</param>
		void LogFatalError(string message);

		/// <summary>
		/// Log a message constructed by using the callback to format arguments.
		/// </summary>
		/// <param name="formatCallback">Callback with format arguments to be applied to the callback's format string.</param>
		void LogFatalError(Action<FormatMessageHandler> formatCallback);

		/// <summary>
		/// Logs an exception as an Fatal error.
		/// </summary>
		/// <param name="ex">The exception to log</param>
		void LogFatalError(Exception ex);

		/// <summary>
		/// Logs an exception as an Fatal error.
		/// </summary>
		/// <param name="ex">The exception to log</param>
		/// <param name="message">Additional message</param>
		void LogFatalError(Exception ex, string message);

		/// <summary>
		/// Logs an exception as a Fatal error. The message will only be constructed if this message is actually logged.
		/// </summary>
		/// <param name="ex">The exception to log</param>
		/// <param name="formatCallback">Format message, with arguments</param>
		void LogFatalError(Exception ex, Action<FormatMessageHandler> formatCallback);
	}

	/// <summary>
	/// This is handed to the formatCallback overloads, and the callback calls it with a format
	/// string and arguments. With String.Format rules, ("{0} of {1}", 3, 10) gives "3 of 10".
	/// Literal braces must be doubled, as "{{x}}" for "{x}". Through these overloads, nothing is
	/// formatted when the level is off.
	/// </summary>
	public delegate string FormatMessageHandler(string formatMessage, params object[] args);
    // logger events
    public delegate void LogHandler(string module, int level, string message);
    /// <summary>
    /// Receives the file, line and text of a failed assertion.
    /// </summary>
    public delegate void AssertionFailureHandler(string fileName, int lineNumber, string assertionText);
}
