/*
 * An ILogger that writes nothing and instead records each call as a LogEntry in a first-in,
 * first-out queue. Every IsLogging property reports true, so callers that check a level first
 * still hand over their entries. SendMissedEntriesToOtherLogger later drains the queue in call
 * order into another ILogger, and each entry picks the overload that matches the fields it was
 * stored with. Each entry is dequeued as it is sent, so it is passed on at most once.
 */
using System;
using System.Collections.Generic;

namespace Welratra.Controller.Desktop.Logging
{
    /// <summary>
    /// This is a logger that writes nothing itself. It keeps the entries in a queue
    /// until they can be sent to a real logger.
    /// </summary>
    class SilentNonLogger : ILogger
    {
        /// <summary>
        /// Used only to tag queued entries, so that each entry can be sent back through the
        /// matching family of ILogger methods.
        /// </summary>
        private enum LogLevel
        { 
            FatalError,
            Error,
            Warning,
            Information,
            Debug,
            Trace
        }

        /// <summary>
        /// One recorded call: its level plus whichever of Ex, Message and FormatCallback the
        /// overload received. The fields the overload did not take stay null, and those nulls
        /// decide which overload is called on replay.
        /// </summary>
        private class LogEntry
        {
            public LogLevel Level { get; set; }
            public Exception Ex { get; set; }
            public string Message { get; set; }
            /// <summary>
            /// The callback is stored but not invoked here; whether and when it runs is up to the
            /// logger it is later passed to.
            /// </summary>
            public Action<FormatMessageHandler> FormatCallback { get; set; }

            /// <summary>
            /// Sends this entry to the Real logger
            /// </summary>
            public void SendEntryToOtherLogger(ILogger realLogger)
            {
                // The level picks the method family, and the non-null fields pick the overload
                // within it.
                switch (Level)
                { 
                    case LogLevel.FatalError:
                        // With an exception, the exception+callback pair is tested before
                        // exception+message, then the exception alone. Without one, a callback
                        // wins over the message. For example, LogWarning(ex, "x") stores Ex and
                        // Message, so the first test fails and the second calls LogWarning(ex,
                        // "x"). If nothing was set, the final branch passes Message even when it
                        // is null.
                        if (Ex != null && FormatCallback != null)
                            realLogger.LogFatalError(Ex, FormatCallback);
                        else if (Ex != null && Message != null)
                            realLogger.LogFatalError(Ex, Message);
                        else if (Ex != null)
                            realLogger.LogFatalError(Ex);
                        else if (FormatCallback != null)
                            realLogger.LogFatalError(FormatCallback);
                        else
                            realLogger.LogFatalError(Message);
                        break;
                    case LogLevel.Error:
                        if (Ex != null && FormatCallback != null)
                            realLogger.LogError(Ex, FormatCallback);
                        else if (Ex != null && Message != null)
                            realLogger.LogError(Ex, Message);
                        else if (Ex != null)
                            realLogger.LogError(Ex);
                        else if (FormatCallback != null)
                            realLogger.LogError(FormatCallback);
                        else
                            realLogger.LogError(Message);
                        break;
                    case LogLevel.Warning:
                        if (Ex != null && FormatCallback != null)
                            realLogger.LogWarning(Ex, FormatCallback);
                        else if (Ex != null && Message != null)
                            realLogger.LogWarning(Ex, Message);
                        else if (Ex != null)
                            realLogger.LogWarning(Ex);
                        else if (FormatCallback != null)
                            realLogger.LogWarning(FormatCallback);
                        else
                            realLogger.LogWarning(Message);
                        break;
                    case LogLevel.Information:
                        // Information, Debug and Trace have no exception overloads, so only
                        // callback versus message is tested, and a callback takes precedence.
                        if (FormatCallback != null)
                            realLogger.LogInformation(FormatCallback);
                        else
                            realLogger.LogInformation(Message);
                        break;
                    case LogLevel.Debug:
                        if (FormatCallback != null)
                            realLogger.LogDebug(FormatCallback);
                        else
                            realLogger.LogDebug(Message);                        
                        break;
                    case LogLevel.Trace:
                        if (FormatCallback != null)
                            realLogger.LogTrace(FormatCallback);
                        else
                            realLogger.LogTrace(Message);
                        break;
                }
            }

        }


        /// <summary>
        /// A queue so that replay keeps the order of the original calls. It holds every entry until
        /// SendMissedEntriesToOtherLogger drains it.
        /// </summary>
        Queue<LogEntry> entriesOnFile = new Queue<LogEntry>();       

        /// <summary>
        /// The IsLogging properties all return true regardless of level. Any filtering is left to
        /// the logger that later receives the entries.
        /// </summary>
        public bool IsLoggingFatalError
        {
            get { return true; }
        }

        public bool IsLoggingError
        {
            get { return true; }
        }

        public bool IsLoggingWarning
        {
            get { return true; }
        }

        public bool IsLoggingInformation
        {
            get { return true; }
        }

        public bool IsLoggingDebug
        {
            get { return true; }
        }

        public bool IsLoggingTrace
        {
            get { return true; }
        }

        public void LogTrace(string message)
        {
            // Each overload builds an entry from only the arguments it received, leaving the other
            // fields null for the dispatch in SendEntryToOtherLogger.
            entriesOnFile.Enqueue(new LogEntry() { Level = LogLevel.Trace, Message = message });
        }

        public void LogTrace(Action<FormatMessageHandler> formatCallback)
        {
            entriesOnFile.Enqueue(new LogEntry() { Level = LogLevel.Trace, FormatCallback = formatCallback });
        }

        public void LogDebug(string message)
        {
            entriesOnFile.Enqueue(new LogEntry() { Level = LogLevel.Debug, Message = message });
        }

        public void LogDebug(Action<FormatMessageHandler> formatCallback)
        {
            entriesOnFile.Enqueue(new LogEntry() { Level = LogLevel.Debug, FormatCallback = formatCallback });
        }

        public void LogInformation(string message)
        {
            entriesOnFile.Enqueue(new LogEntry() { Level = LogLevel.Information, Message = message });
        }

        public void LogInformation(Action<FormatMessageHandler> formatCallback)
        {
            entriesOnFile.Enqueue(new LogEntry() { Level = LogLevel.Information, FormatCallback = formatCallback });
        }

        public void LogWarning(string message)
        {
            entriesOnFile.Enqueue(new LogEntry() { Level = LogLevel.Warning, Message = message });
        }

        public void LogWarning(Action<FormatMessageHandler> formatCallback)
        {
            entriesOnFile.Enqueue(new LogEntry() { Level = LogLevel.Warning, FormatCallback = formatCallback });
        }

        /// <summary>
        /// Warning, Error and FatalError also take an exception, on its own, with a message or with
        /// a format callback. This gives five overloads per level instead of two.
        /// </summary>
        public void LogWarning(Exception ex)
        {
            entriesOnFile.Enqueue(new LogEntry() { Level = LogLevel.Warning, Ex = ex });
        }

        public void LogWarning(Exception ex, string message)
        {
            entriesOnFile.Enqueue(new LogEntry() { Level = LogLevel.Warning, Ex = ex, Message = message });
        }

        public void LogWarning(Exception ex, Action<FormatMessageHandler> formatCallback)
        {
            entriesOnFile.Enqueue(new LogEntry() { Level = LogLevel.Warning, Ex = ex, FormatCallback = formatCallback });
        }

        public void LogError(string message)
        {
            entriesOnFile.Enqueue(new LogEntry() { Level = LogLevel.Error, Message = message });
        }

        public void LogError(Action<FormatMessageHandler> formatCallback)
        {
            entriesOnFile.Enqueue(new LogEntry() { Level = LogLevel.Error, FormatCallback = formatCallback });
        }

        public void LogError(Exception ex)
        {
            entriesOnFile.Enqueue(new LogEntry() { Level = LogLevel.Error, Ex = ex });
        }

        public void LogError(Exception ex, string message)
        {
            // The order of the initializers does not matter here; only which fields end up
            // non-null affects replay.
            entriesOnFile.Enqueue(new LogEntry() { Level = LogLevel.Error, Message = message, Ex = ex });
        }

        public void LogError(Exception ex, Action<FormatMessageHandler> formatCallback)
        {
            entriesOnFile.Enqueue(new LogEntry() { Level = LogLevel.Error, FormatCallback = formatCallback, Ex = ex });
        }

        public void LogFatalError(string message)
        {
            entriesOnFile.Enqueue(new LogEntry() { Level = LogLevel.FatalError, Message = message });
        }

        public void LogFatalError(Action<FormatMessageHandler> formatCallback)
        {
            entriesOnFile.Enqueue(new LogEntry() { Level = LogLevel.FatalError, FormatCallback = formatCallback });
        }

        public void LogFatalError(Exception ex)
        {
            entriesOnFile.Enqueue(new LogEntry() { Level = LogLevel.FatalError, Ex = ex });
        }

        public void LogFatalError(Exception ex, string message)
        {
            entriesOnFile.Enqueue(new LogEntry() { Level = LogLevel.FatalError, Message = message, Ex = ex });
        }

        public void LogFatalError(Exception ex, Action<FormatMessageHandler> formatCallback)
        {
            entriesOnFile.Enqueue(new LogEntry() { Level = LogLevel.FatalError, FormatCallback = formatCallback, Ex = ex });
        }

        /// <summary>
        /// Empties the queue from front to back, forwarding each entry to realLogger. A second call
        /// sends nothing unless new calls were queued in between.
        /// </summary>
        public void SendMissedEntriesToOtherLogger(ILogger realLogger)
        {
            // Entries queued during the loop are also forwarded, because Count is checked again on
            // each pass.
            while (entriesOnFile.Count > 0)
            {
                // The entry is removed before it is sent. If realLogger throws, that entry is not
                // requeued, and the entries behind it stay queued for a later call.
                LogEntry logEntry = entriesOnFile.Dequeue();
                if (logEntry != null)
                    logEntry.SendEntryToOtherLogger(realLogger);
            }
        }
    }
}
