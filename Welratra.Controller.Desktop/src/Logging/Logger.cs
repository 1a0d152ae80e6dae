/*
 * Writes log entries at five levels to an XML trace file, counts them, and signals once when the
 * file is full. Every public Log method ends in one of two private Write overloads. The callback
 * overload builds the text only when the level is on. The string overload checks the level,
 * writes, flushes and counts. The constructor fixes the file location, creates its folder and
 * attaches the listener, so the logger is usable as soon as it is built; Close detaches the
 * listener.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Threading;

namespace Welratra.Controller.Desktop.Logging
{
    /// <summary>
    /// The file logger that LogManager hands out. Entries go through a TraceSource (its level can
    /// be set in the .config file) to an XmlWriterTraceListener, in the .svclog format that
    /// LogManager.ReadLogForDiagnostics reads back. Each Logger writes its own file beside
    /// XmlListenerInitializationString, named with a time prefix, so LogManager can rotate them.
    /// </summary>
    public class Logger : ILogger
    {
        /// <summary>
        /// Number of entries one file takes before HitMaxEntries asks LogManager to rotate.
        /// </summary>
        private const int MaxEntries = 10000;

        /// <summary>
        /// With no setting in the .config file, the default level Information lets Critical, Error,
        /// Warning and Information entries through and drops Verbose ones, which Trace and Debug
        /// both use.
        /// </summary>
        private readonly TraceSource source = new TraceSource("Welratra.Controller.Desktop", SourceLevels.Information);

        /// <summary>
        /// Counts only entries that passed the level check; updated with Interlocked so two
        /// concurrent writers cannot both miss the exact value MaxEntries.
        /// </summary>
        private int entryCount;

        public Logger()
        {
            // The path is LocalApplicationData, then two fixed folders, then the base file name.
            XmlListenerInitializationString = Path.Combine(Path.Combine(Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "WelratraV2,_Inc"), "Logs"), "WelratraController.svclog");
            MaxFiles = 5;

            var directoryName = Path.GetDirectoryName(XmlListenerInitializationString);
            // CreateDirectory does nothing when the folder already exists, so building a logger on
            // every run needs no check.
            Directory.CreateDirectory(directoryName);
            // The UTC time to the millisecond, as fixed-width digits, comes first, so file names
            // sort by creation time as plain strings.
            var fileName = DateTime.UtcNow.ToString("yyyyMMddHHmmssfff", CultureInfo.InvariantCulture) + "_" + Path.GetFileName(XmlListenerInitializationString);
            source.Listeners.Add(new XmlWriterTraceListener(Path.Combine(directoryName, fileName)));
        }

        /// <summary>
        /// Raised once, when this logger's file holds MaxEntries entries.
        /// </summary>
        public event EventHandler HitMaxEntries;

        /// <summary>
        /// The path of the log file; its file name, with any prefix, names every log file.
        /// </summary>
        public string XmlListenerInitializationString { get; private set; }

        /// <summary>
        /// The number of log files kept.
        /// </summary>
        public int MaxFiles { get; private set; }

        /// <summary>
        /// Closes the file; later entries to this logger are dropped.
        /// </summary>
        public void Close()
        {
            source.Close();
            // With the listeners cleared, a later TraceEvent has nowhere to write.
            source.Listeners.Clear();
        }

        public bool IsLoggingFatalError
        {
            get { return source.Switch.ShouldTrace(TraceEventType.Critical); }
        }

        public bool IsLoggingError
        {
            get { return source.Switch.ShouldTrace(TraceEventType.Error); }
        }

        public bool IsLoggingWarning
        {
            get { return source.Switch.ShouldTrace(TraceEventType.Warning); }
        }

        public bool IsLoggingInformation
        {
            get { return source.Switch.ShouldTrace(TraceEventType.Information); }
        }

        public bool IsLoggingDebug
        {
            get { return source.Switch.ShouldTrace(TraceEventType.Verbose); }
        }

        /// <summary>
        /// Trace and Debug share the Verbose level, so this property and IsLoggingDebug always
        /// agree.
        /// </summary>
        public bool IsLoggingTrace
        {
            get { return source.Switch.ShouldTrace(TraceEventType.Verbose); }
        }

        public void LogTrace(string message)
        {
            Write(TraceEventType.Verbose, message);
        }

        public void LogTrace(Action<FormatMessageHandler> formatCallback)
        {
            Write(TraceEventType.Verbose, null, formatCallback);
        }

        public void LogDebug(string message)
        {
            Write(TraceEventType.Verbose, message);
        }

        public void LogDebug(Action<FormatMessageHandler> formatCallback)
        {
            Write(TraceEventType.Verbose, null, formatCallback);
        }

        public void LogInformation(string message)
        {
            Write(TraceEventType.Information, message);
        }

        public void LogInformation(Action<FormatMessageHandler> formatCallback)
        {
            Write(TraceEventType.Information, null, formatCallback);
        }

        public void LogWarning(string message)
        {
            Write(TraceEventType.Warning, message);
        }

        public void LogWarning(Action<FormatMessageHandler> formatCallback)
        {
            Write(TraceEventType.Warning, null, formatCallback);
        }

        public void LogWarning(Exception ex)
        {
            // The exception overloads without a message write ex.ToString(), which holds the type,
            // message and stack trace; the overloads with a message put the message first and the
            // exception on the next line.
            Write(TraceEventType.Warning, ex.ToString());
        }

        public void LogWarning(Exception ex, string message)
        {
            Write(TraceEventType.Warning, message + Environment.NewLine + ex);
        }

        public void LogWarning(Exception ex, Action<FormatMessageHandler> formatCallback)
        {
            Write(TraceEventType.Warning, ex, formatCallback);
        }

        public void LogError(string message)
        {
            Write(TraceEventType.Error, message);
        }

        public void LogError(Action<FormatMessageHandler> formatCallback)
        {
            Write(TraceEventType.Error, null, formatCallback);
        }

        public void LogError(Exception ex)
        {
            Write(TraceEventType.Error, ex.ToString());
        }

        public void LogError(Exception ex, string message)
        {
            Write(TraceEventType.Error, message + Environment.NewLine + ex);
        }

        public void LogError(Exception ex, Action<FormatMessageHandler> formatCallback)
        {
            Write(TraceEventType.Error, ex, formatCallback);
        }

        public void LogFatalError(string message)
        {
            Write(TraceEventType.Critical, message);
        }

        public void LogFatalError(Action<FormatMessageHandler> formatCallback)
        {
            Write(TraceEventType.Critical, null, formatCallback);
        }

        public void LogFatalError(Exception ex)
        {
            Write(TraceEventType.Critical, ex.ToString());
        }

        public void LogFatalError(Exception ex, string message)
        {
            Write(TraceEventType.Critical, message + Environment.NewLine + ex);
        }

        public void LogFatalError(Exception ex, Action<FormatMessageHandler> formatCallback)
        {
            Write(TraceEventType.Critical, ex, formatCallback);
        }

        /// <summary>
        /// The callback is run only when the level is on.
        /// </summary>
        private void Write(TraceEventType eventType, Exception ex, Action<FormatMessageHandler> formatCallback)
        {
            if (source.Switch.ShouldTrace(eventType))
            {
                string message = null;
                // The handler given to the callback overwrites message each time it is called, so
                // only the last call counts, and a callback that never calls it leaves message
                // null. For example, format "{0} of {1}" with args 3 and 7 gives "3 of 7",
                // formatted with the invariant culture.
                formatCallback((format, args) => message = string.Format(CultureInfo.InvariantCulture, format, args));
                // With an exception, its text follows the message on a new line.
                Write(eventType, ex == null ? message : message + Environment.NewLine + ex);
            }
        }

        private void Write(TraceEventType eventType, string message)
        {
            // The level is checked here as well because the string overloads call this method
            // directly.
            if (!source.Switch.ShouldTrace(eventType))
            {
                return;
            }

            source.TraceEvent(eventType, 0, message);
            // Flushing after each entry puts it in the file before the call returns.
            source.Flush();
            // Equality rather than >= fires the event once, on the entry that reaches 10000; later
            // entries only raise the count.
            if (Interlocked.Increment(ref entryCount) == MaxEntries)
            {
                // Copying the delegate first means a handler removed on another thread cannot
                // leave a null to call.
                var handler = HitMaxEntries;
                if (handler != null)
                {
                    handler(this, EventArgs.Empty);
                }
            }
        }
    }
}
