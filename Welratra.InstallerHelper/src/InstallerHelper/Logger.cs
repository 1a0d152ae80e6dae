/*
 * A do-nothing ILogger that LogManager.Logger hands out in the installer helper. Every level flag
 * reports false and every log method returns without touching its arguments, so each message,
 * exception or callback passed in is dropped and nothing is written anywhere.
 */
namespace InstallerHelper
{
    using System;

    using Welratra.Controller.Desktop.Logging;

    /// <summary>
    /// The class holds no state, so the single instance LogManager keeps can be shared freely.
    /// </summary>
    internal class Logger : ILogger
    {
        #region ILogger Members

        /// <summary>
        /// All six flags return false, so the interface's rule that neighbouring flags agree holds,
        /// and callers that check a flag before building a message skip that work.
        /// </summary>
        public bool IsLoggingFatalError
        {
            get { return false; }
        }

        public bool IsLoggingError
        {
            get { return false; }
        }

        public bool IsLoggingWarning
        {
            get { return false; }
        }

        public bool IsLoggingInformation
        {
            get { return false; }
        }

        public bool IsLoggingDebug
        {
            get { return false; }
        }

        public bool IsLoggingTrace
        {
            get { return false; }
        }

        public void LogTrace(string message)
        {

        }

        /// <summary>
        /// The callback is never invoked, so no message text is ever formatted.
        /// </summary>
        public void LogTrace(Action<FormatMessageHandler> formatCallback)
        {

        }

        public void LogDebug(string message)
        {

        }

        public void LogDebug(Action<FormatMessageHandler> formatCallback)
        {

        }

        public void LogInformation(string message)
        {

        }

        public void LogInformation(Action<FormatMessageHandler> formatCallback)
        {

        }

        public void LogWarning(string message)
        {

        }

        public void LogWarning(Action<FormatMessageHandler> formatCallback)
        {

        }

        /// <summary>
        /// The exception is ignored, not read or rethrown.
        /// </summary>
        public void LogWarning(Exception ex)
        {

        }

        public void LogWarning(Exception ex, string message)
        {

        }

        public void LogWarning(Exception ex, Action<FormatMessageHandler> formatCallback)
        {

        }

        public void LogError(string message)
        {

        }

        public void LogError(Action<FormatMessageHandler> formatCallback)
        {

        }

        public void LogError(Exception ex)
        {

        }

        public void LogError(Exception ex, string message)
        {

        }

        public void LogError(Exception ex, Action<FormatMessageHandler> formatCallback)
        {

        }

        /// <summary>
        /// Even fatal errors are discarded; this method neither throws nor stops the process.
        /// </summary>
        public void LogFatalError(string message)
        {

        }

        public void LogFatalError(Action<FormatMessageHandler> formatCallback)
        {

        }

        public void LogFatalError(Exception ex)
        {

        }

        public void LogFatalError(Exception ex, string message)
        {

        }

        public void LogFatalError(Exception ex, Action<FormatMessageHandler> formatCallback)
        {

        }

        #endregion
    }
}
