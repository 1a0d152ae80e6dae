using System.Collections.ObjectModel;
using System.Diagnostics.Contracts;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.XPath;

namespace Welratra.Controller.Desktop.Logging
{
    /// <summary>
    /// This class is responsible for ensuring that there is always a single logger present within the boundaries of
    /// the UPnP Library.
    /// </summary>
    public static class LogManager
    {
        /// <summary>
        /// Gets the library logger.
        /// </summary>
        /// <value>Logger object.</value>
        public static ILogger Logger
        {
            get
            {
                if (isLoggingDisabled)
                {
                    return silentNonLogger;
                }

                if (logger == null)
                {
                    // If a different thread is trying to get the logger, we want it to know that we are in the process of
                    //  creating the logger so that it doesn't try to get the logger as well.
                    // We set this flag to true before we call anything that could generate log output because we always
                    //  want to make sure that we can't possibly check this boolean between the time it needs to
                    //  be true and the time that it actually gets set to true.
                    // The HitMaxEntries event handler also checks this boolean.
                    Logger realLogger = null;
                    // Double-checked creation: the unlocked test above is repeated here under
                    // logLock so two threads cannot both build a Logger.
                    lock (logLock)
                    {
                        if (logger == null)
                        {
                            // A rotation is in progress: logger is null only because
                            // PrepareAndClearOldLogFiles closed it. Callers get silentNonLogger
                            // rather than a new logger writing into files that are being deleted
                            // or read.
                            if (isManipulatingLog)
                            {
                                return silentNonLogger;
                            }

                            isManipulatingLog = true;

                            var newLogger = new Logger();
                            // The handler is attached before the instance is published, so no
                            // other thread can obtain a Logger that lacks it.
                            newLogger.HitMaxEntries += realLogger_HitMaxEntries;
                            logger = newLogger;
                            isManipulatingLog = false;

                            // Only the very first Logger read in the process triggers the startup
                            // rotation and cleanup. Later rebuilds after HitMaxEntries or a
                            // diagnostics read skip this block.
                            if (isFirstLoggerGet)
                            {
                                isFirstLoggerGet = false;
                                realLogger = newLogger;
                            }
                        }
                    }

                    if (realLogger != null)
                    {
                        try
                        {
                            string directoryName, fileName;
                            PrepareAndClearOldLogFiles(realLogger, out directoryName, out fileName);
                        }
                        finally
                        {
                            // FinishUp runs even if the rotation throws, so isManipulatingLog
                            // never stays set and later reads are not stuck on silentNonLogger.
                            FinishUp();
                        }
                    }

                    // On the first read the logger built above was closed by the rotation and
                    // FinishUp left logger null, so this nested Logger read builds the instance
                    // that is kept. isFirstLoggerGet is now false, so that nested read does not
                    // rotate again. On the first read the hand-off below therefore runs twice:
                    // once inside the nested read and once here.
                    silentNonLogger.SendMissedEntriesToOtherLogger(Logger);
                }

                var currentLogger = logger;
                return currentLogger != null ? currentLogger : (ILogger)silentNonLogger;
            }
        }

        /// <summary>
        /// Disables all more logging from occurring without regard to anything configured in a .config file.
        /// </summary>
        public static void DisableLogging()
        {
            // Nothing here clears this flag. From now on Logger returns silentNonLogger, and an
            // existing logger is not closed.
            isLoggingDisabled = true;
        }

        /// <summary>
        /// This method is called by the Logger when any of its queues reach a predefined size.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="e">The event args.</param>
        private static void realLogger_HitMaxEntries(object sender, System.EventArgs e)
        {
            // This acts on the current Logger, not on sender. If logging is disabled or a rotation
            // is under way, the property returns silentNonLogger, the cast yields null, and
            // nothing happens.
            var realLogger = Logger as Logger;
            if (realLogger == null || string.IsNullOrEmpty(realLogger.XmlListenerInitializationString))
            {
                return;
            }

            try
            {
                string directoryName, fileName;
                PrepareAndClearOldLogFiles(realLogger, out directoryName, out fileName);
            }
            finally
            {
                FinishUp();
            }
        }

        /// <summary>
        /// Some logging has been done; we need to open a new file and delete excess log files.
        /// </summary>
        /// <param name="realLogger">The real logger.</param>
        /// <param name="directoryName">The directory name that was retrieved from real logger.</param>
        /// <param name="fileName">The file name that was retrieved from real logger.</param>
        private static void PrepareAndClearOldLogFiles(Logger realLogger, out string directoryName, out string fileName)
        {
            // Don't allow a logger to be created while we manipulate the logger instance
            // We want to use the old logger that is being replaced as we do bookkeeping with any files (i.e., delete old log files).
            lock (logLock)
            {
                realLogger.Close();
                logger = null;
                isManipulatingLog = true;
            }

            // This check comes after the lock on purpose: even when it throws, the logger is
            // already closed and isManipulatingLog is set. Every caller resets both through
            // FinishUp in a finally block.
            if (string.IsNullOrEmpty(realLogger.XmlListenerInitializationString))
            {
                throw new System.InvalidOperationException("The real logger does not have an initialization string.");
            }

            var fullCustomLogPath = Path.GetFullPath(realLogger.XmlListenerInitializationString);

            // Example: "Logs\trace.svclog" resolved against the current directory splits into that
            // full Logs directory and "trace.svclog".
            directoryName = Path.GetDirectoryName(fullCustomLogPath);
            fileName = Path.GetFileName(fullCustomLogPath);

            // Make sure that old log files no longer exist.
            ClearOldLogFiles(directoryName, fileName, realLogger.MaxFiles);
        }

        /// <summary>
        /// This method makes sure that old log files are deleted so that the maxFiles number of files is not exceeded.
        /// </summary>
        /// <param name="directoryName">The directory name .</param>
        /// <param name="fileName">The file name.</param>
        /// <param name="maxFiles">The maximum files.</param>
        private static void ClearOldLogFiles(string directoryName, string fileName, int maxFiles)
        {
            // We use a sorted dictionary with a list value so that if for some weird reason we encounter log files
            //  with the same write time, we can still delete them appropriately because the dictionary keys (write time)
            //  won't collide (because the value is a list, not the files themselves).
            var trueEntryCountOnDisk = new System.Collections.Generic.SortedDictionary<System.DateTime, System.Collections.Generic.List<string>>();
            // The leading '*' also matches rotated copies that carry a prefix. Example: fileName
            // "trace.svclog" matches both "trace.svclog" and "1_trace.svclog".
            var files = Directory.EnumerateFiles(directoryName, '*' + fileName, SearchOption.TopDirectoryOnly);
            if (files != null)
            {
                foreach (var file in files)
                {
                    if (!string.IsNullOrEmpty(file))
                    {
                        var fileInfo = new FileInfo(file);

                        // There may be blank log files - delete them
                        try
                        {
                            // Zero-length files are deleted but still recorded below, so they
                            // count toward the total. A later File.Delete on one of them does not
                            // throw for a missing file, so it still counts down. A
                            // FileNotFoundException from Length on a file that vanished is an
                            // IOException and is ignored.
                            if (fileInfo.Length == 0)
                            {
                                fileInfo.Delete();
                            }
                        }
                        catch (IOException)
                        {
                        }

                        var lastWriteTime = fileInfo.LastWriteTimeUtc;
                        System.Collections.Generic.List<string> valuesForKey;
                        if (trueEntryCountOnDisk.TryGetValue(lastWriteTime, out valuesForKey) && valuesForKey != null)
                        {
                            valuesForKey.Add(file);
                        }
                        else
                        {
                            // Keys are LastWriteTimeUtc in ascending order, so the deletion loop
                            // below meets the oldest files first. Example: with maxFiles 5 and
                            // seven files that each have their own write time, the two oldest are
                            // deleted.
                            trueEntryCountOnDisk.Add(lastWriteTime, new System.Collections.Generic.List<string> { file });
                        }
                    }
                }
            }

            var actualEntryCount = trueEntryCountOnDisk.Count;
            if (trueEntryCountOnDisk.Values != null)
            {
                foreach (var value in trueEntryCountOnDisk.Values)
                {
                    if (value != null)
                    {
                        foreach (var filePath in value)
                        {
                            if (!string.IsNullOrEmpty(filePath))
                            {
                                // This exits only the inner list, but every later list hits the
                                // same check at once, so deletion stops here.
                                if (actualEntryCount <= maxFiles)
                                {
                                    break;
                                }

                                try
                                {
                                    File.Delete(filePath);
                                    // The count drops only when a delete succeeds, so a locked or
                                    // protected file is left in place and the next-oldest one is
                                    // tried instead.
                                    --actualEntryCount;
                                }
                                catch (IOException)
                                {
                                }
                                catch (System.UnauthorizedAccessException)
                                {
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Cleans up some local variables involved in manipulating the logger object.
        /// </summary>
        private static void FinishUp()
        {
            lock (logLock)
            {
                // logger is left null so the next Logger read builds and subscribes a new Logger
                // instead of reusing the closed one.
                logger = null;
                isManipulatingLog = false;
            }
        }

        /// <summary>
        /// Reads the available logs in custom log location for diagnostic output that would render the app useful without
        /// needing to look at a log file or to attach a debugger (e.g., for a mobile device like an iPad that had no way
        /// of actually getting the log files off of the device).
        /// </summary>
        /// <param name="diagnosticsOutput">The diagnostics output object.</param>
        public static void ReadLogForDiagnostics(StringBuilder diagnosticsOutput)
        {
            var realLogger = Logger as Logger;
            if (realLogger == null || string.IsNullOrEmpty(realLogger.XmlListenerInitializationString))
            {
                return;
            }

            try
            {
                string directoryName, fileName;
                // Rotating first closes the current logger so its file is complete and readable.
                // Until FinishUp, any Logger read returns silentNonLogger, so the read sees no new
                // writes.
                PrepareAndClearOldLogFiles(realLogger, out directoryName, out fileName);

                // Fragment conformance lets the reader accept a file with several top-level
                // E2ETraceEvent elements and no single root.
                var xmlReaderSettings = new XmlReaderSettings { ConformanceLevel = ConformanceLevel.Fragment };
                using (var logCollection = new LogCollection())
                {
                    var files = Directory.EnumerateFiles(directoryName, '*' + fileName, SearchOption.TopDirectoryOnly);
                    if (files != null)
                    {
                        foreach (var file in files)
                        {
                            if (!string.IsNullOrEmpty(file))
                            {
                                try
                                {
                                    // The reader is registered before parsing so the LogCollection
                                    // disposes it even when XPathDocument throws on a malformed
                                    // file. Such a file is skipped whole.
                                    var xmlReader = XmlReader.Create(file, xmlReaderSettings);
                                    logCollection.XmlReaders.Add(xmlReader);
                                    var xpathDocument = new XPathDocument(xmlReader);
                                    var navigator = xpathDocument.CreateNavigator();
                                    if (navigator != null)
                                    {
                                        var nsmgr = new XmlNamespaceManager(navigator.NameTable);
                                        nsmgr.AddNamespace("te", "http://schemas.microsoft.com/2004/06/E2ETraceEvent");
                                        nsmgr.AddNamespace("sys", "http://schemas.microsoft.com/2004/06/windows/eventlog/system");
                                        // Selects the top-level trace events; the prefixes resolve
                                        // only through nsmgr, which each Log carries for its own
                                        // later queries.
                                        var nodeIterator = navigator.Select("te:E2ETraceEvent", nsmgr);
                                        var log = new Log { NodeIterator = nodeIterator, NamespaceManager = nsmgr };

                                        // MoveNext must succeed once before Current and
                                        // TopDateTime are meaningful. A file whose first entry has
                                        // no parsable time is never merged.
                                        if (log.MoveNext())
                                        {
                                            logCollection.Add(log);
                                        }
                                    }
                                }
                                catch (IOException)
                                {
                                    // This won't really happen because we're only doing read operations on a correctly-closed file
                                }
                                catch (XmlException)
                                {
                                    // This catch is for an inability to read the XML file - this shouldn't stop us
                                }
                            }
                        }
                    }

                    // This is a k-way merge that writes the globally oldest pending entry, then
                    // advances only that file. Example: file A has entries at times 1 and 4, file
                    // B at 2 and 3; the output order is 1, 2, 3, 4.
                    while (logCollection.Count > 0)
                    {
                        var timestamp = System.DateTime.MaxValue;
                        Log oldestLog = null;
                        foreach (var log in logCollection)
                        {
                            // The strict comparison sends ties to the log added earlier. An entry
                            // stamped exactly DateTime.MaxValue can never be picked, which ends
                            // the loop through the null check below.
                            if (log != null && log.TopDateTime < timestamp)
                            {
                                oldestLog = log;
                                timestamp = log.TopDateTime;
                            }
                        }

                        // If we can't compare dates, we want to break out of this (or we might be in an infinite loop)
                        if (oldestLog == null)
                        {
                            break;
                        }

                        if (oldestLog.Current == null)
                        {
                            break;
                        }

                        WriteAnacapaStyleLine(diagnosticsOutput, oldestLog, timestamp);
                        if (!oldestLog.MoveNext())
                        {
                            logCollection.Remove(oldestLog);
                        }
                    }
                }
            }
            finally
            {
                FinishUp();
            }
        }

        /// <summary>
        /// Writes a single line of log output from the .svclog XML file - this method is only ever called on the oldest log entry.
        /// This makes sure that Desktop diagnostic output is displayed in the correct order for customers.
        /// </summary>
        /// <param name="output">The output.</param>
        /// <param name="log">The log whose entry is being written next.</param>
        /// <param name="timestamp">The timestamp.</param>
        private static void WriteAnacapaStyleLine(StringBuilder output, Log log, System.DateTime timestamp)
        {
            // ToLocalTime converts an Unspecified or Utc value and leaves a Local one unchanged.
            // The invariant culture keeps day and month names in English whatever the machine's
            // culture is.
            var dateString = timestamp.ToLocalTime().ToString(AnacapaStyleDateFormat, CultureInfo.InvariantCulture);

            // A missing or empty SubType leaves the level at 0, the same value as Critical.
            // Unknown names map to 5.
            var loglevel = 0;
            var subTypeIterator = log.Current.Select("sys:System/sys:SubType", log.NamespaceManager);
            if (subTypeIterator != null && subTypeIterator.MoveNext() && subTypeIterator.Current != null)
            {
                var loggedValueString = subTypeIterator.Current.GetAttribute("Name", "");
                if (!string.IsNullOrEmpty(loggedValueString))
                {
                    switch (loggedValueString)
                    {
                        case "Critical":
                            loglevel = 0;
                            break;

                        case "Error":
                            loglevel = 1;
                            break;

                        case "Warning":
                            loglevel = 2;
                            break;

                        case "Information":
                            loglevel = 3;
                            break;

                        case "Verbose":
                            loglevel = 4;
                            break;

                        default:
                            loglevel = 5;
                            break;
                    }
                }
            }

            // Used whenever the entry lacks the "@Module:" form.
            var module = "WDCR";
            var message = "";
            var applicationDataIterator = log.Current.Select("te:ApplicationData", log.NamespaceManager);
            if (applicationDataIterator != null && applicationDataIterator.MoveNext() && applicationDataIterator.Current != null)
            {
                var dataItemIterator = applicationDataIterator.Current.Select("te:TraceData/te:DataItem", log.NamespaceManager);
                if (dataItemIterator.MoveNext() && dataItemIterator.Current != null)
                {
                    // Multiple DataItems are joined with "/". InnerXml returns markup, so escaped
                    // characters stay as entities in the output.
                    message = dataItemIterator.Current.InnerXml;
                    while (dataItemIterator.MoveNext() && dataItemIterator.Current != null)
                    {
                        message += "/";
                        message += dataItemIterator.Current.InnerXml;
                    }
                }
                else
                {
                    message = applicationDataIterator.Current.InnerXml;
                    if (!string.IsNullOrEmpty(message))
                    {
                        // We want to actually get the module name because we know we can from our new log format.
                        var indexAfterKeyword = message.IndexOf(MessageIndicator, System.StringComparison.Ordinal);
                        // Splits text produced by ModuleLoggingFormat. Example: "@Module:Net
                        // @Message:timeout" has "@Message:" at index 12, so module becomes
                        // Substring(8, 4) = "Net " (the separator space is kept) and message
                        // becomes "timeout". If nothing follows "@Message:", the whole text stays
                        // as the message and the module stays "WDCR".
                        if (message.StartsWith(ModuleIndicator, System.StringComparison.Ordinal) && indexAfterKeyword > 0 && indexAfterKeyword > ModuleIndicator.Length && indexAfterKeyword + MessageIndicator.Length < message.Length)
                        {
                            module = message.Substring(ModuleIndicator.Length, indexAfterKeyword - ModuleIndicator.Length);
                            message = message.Substring(indexAfterKeyword + MessageIndicator.Length);
                        }
                    }
                }
            }

            var line = string.Format(CultureInfo.InvariantCulture, AnacapaStyleFormat, dateString, module, loglevel, message);
            // CRLF inside a message becomes "/" so each entry stays on one line. The lone "\n"
            // that ends the format is left as the line terminator, and so is any lone "\n" inside
            // a message.
            output.Append(line.Replace("\r\n", "/"));
        }

        /// <summary>
        /// Class used to lock on the current logger object.
        /// </summary>
        private static EmptyClass logLock = new EmptyClass();

        /// <summary>
        /// Flag that represents whether something is currently in the process of creating the logger instance.
        /// </summary>
        private static bool isManipulatingLog = false;

        /// <summary>
        /// Flag that represents whether the Logger property has ever been read.
        /// </summary>
        private static bool isFirstLoggerGet = true;

        /// <summary>
        /// The logger instance.
        /// </summary>
        private static Logger logger;

        /// <summary>
        /// The silent non logger instance.
        /// </summary>
        private static SilentNonLogger silentNonLogger = new SilentNonLogger();

        /// <summary>
        /// A flag indicating whether to actually emit logging in this process.
        /// </summary>
        private static bool isLoggingDisabled = false;

        /// <summary>
        /// Identifies the start of the module designator portion of a message.
        /// </summary>
        public const string ModuleLoggingFormat = ModuleIndicator + "{0} " + MessageIndicator + "{1}";

        /// <summary>
        /// Identifies the start of the module designation portion of a message.
        /// </summary>
        private const string ModuleIndicator = "@Module:";

        /// <summary>
        /// Identifies the end of the module designation portion of a message.
        /// </summary>
        private const string MessageIndicator = "@Message:";

        /// <summary>
        /// The format of a single diagnostic output line.
        /// </summary>
        private const string AnacapaStyleFormat = "[{0}] <diag:{1},{2}>{3}\n";

        /// <summary>
        /// The date format used in a single diagnostic output line.
        /// </summary>
        private const string AnacapaStyleDateFormat = "ddd MMM dd HH':'mm':'ss yyyy";

        /// <summary>
        /// An empty class used to more easily identify which object we're locking on.
        /// </summary>
        private class EmptyClass
        {
        }

        /// <summary>
        /// A single .svclog file.
        /// </summary>
        private class Log
        {
            /// <summary>
            /// Gets or sets the node iterator.
            /// </summary>
            /// <value>The node iterator.</value>
            public XPathNodeIterator NodeIterator { get; set; }

            /// <summary>
            /// Gets or sets the namespace manager.
            /// </summary>
            /// <value>The namespace manager.</value>
            public XmlNamespaceManager NamespaceManager { get; set; }

            /// <summary>
            /// Gets the top system time of the node iterator.
            /// </summary>
            /// <value>The top date time.</value>
            public System.DateTime TopDateTime { get; private set; }

            /// <summary>
            /// Gets the system node currently being iterated over.
            /// </summary>
            /// <value>The currently-iterated-over system node.</value>
            public XPathNavigator Current
            {
                get
                {
                    return NodeIterator != null ? NodeIterator.Current : null;
                }
            }

            /// <summary>
            /// Moves next.
            /// </summary>
            public bool MoveNext()
            {
                if (NodeIterator == null)
                {
                    return false;
                }

                // A file stops being read at its first entry whose TimeCreated/SystemTime is
                // missing or unparsable, because false here makes the caller drop the log. Entries
                // after that one in the same file are never written.
                if (NodeIterator.MoveNext() && NodeIterator.Current != null)
                {
                    var timeCreatedIterator = NodeIterator.Current.Select("sys:System/sys:TimeCreated", NamespaceManager);
                    if (timeCreatedIterator != null && timeCreatedIterator.MoveNext() && timeCreatedIterator.Current != null)
                    {
                        var systemTimeString = timeCreatedIterator.Current.GetAttribute("SystemTime", "");
                        System.DateTime systemTime;
                        if (!string.IsNullOrEmpty(systemTimeString) && System.DateTime.TryParse(systemTimeString, out systemTime))
                        {
                            TopDateTime = systemTime;
                            return true;
                        }
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// A collection of Log objects.
        /// </summary>
        private class LogCollection : System.Collections.ObjectModel.Collection<Log>, System.IDisposable
        {
            /// <summary>
            /// Flag for whether Dispose() has been called or not.
            /// </summary>
            private bool disposed;

            /// <summary>
            /// The XML readers that come along with the logs.
            /// </summary>
            private System.Collections.ObjectModel.Collection<XmlReader> xmlReaders = new System.Collections.ObjectModel.Collection<XmlReader>();

            /// <summary>
            /// Gets the XML readers (these come along with the logs).
            /// </summary>
            /// <value>The XML readers.</value>
            public System.Collections.ObjectModel.Collection<XmlReader> XmlReaders
            {
                get
                {
                    return xmlReaders;
                }
            }

            /// <summary>
            /// Method that ensures conditions for an instance of this class.
            /// </summary>
            [ContractInvariantMethod]
            private void ContractInvariants()
            {
            }

            /// <summary>
            /// Release the unmanaged resource in the logger.
            /// </summary>
            public void Dispose()
            {
                // Invoke the private Dispose() method that takes a boolean.
                Dispose(true);

                // Keep the finalizer from firing (refer to the finalizer below for the responsibilities of this method).
                System.GC.SuppressFinalize(this);
            }

            /// <summary>
            /// Releases unmanaged and - optionally - managed resources.
            /// </summary>
            /// <param name="disposing">
            /// <c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.
            /// </param>
            /// <remarks>
            /// This method's responsibility is to release the unmanaged resources in this instance. Optionally, managed
            /// resources may be released as well.
            /// </remarks>
            protected virtual void Dispose(bool disposing)
            {
                // The guard makes a repeated Dispose a no-op. Only the readers need releasing, and
                // they are touched only when disposing is true, never from the finalizer.
                if (!disposed)
                {
                    if (disposing)
                    {
                        // Managed resources would be cleaned up here inside this if block - for us, this means
                        // calling Dispose() on every XML reader we've got.
                        foreach (System.IDisposable reader in xmlReaders)
                        {
                            if (reader != null)
                            {
                                reader.Dispose();
                            }
                        }

                        xmlReaders.Clear();
                    }

                    // Called on, say, thread cleanup - the destructor will know not to do anything because the object
                    // has already been properly disposed.
                    // We don't need to worry about a race condition wherein this field gets set to true just after
                    // the finalizer thread begins tearing this instance down because the GC can't determine a live
                    // reference to this instance anymore. Thus, whatever code is running this will either by the finalizer
                    // or someone who doesn't have this object anymore (because the object already has been disposed).
                    disposed = true;
                }
            }

            /// <summary>
            /// Finalizes an instance of the <see cref="LogCollection" /> class.
            /// </summary>
            /// <remarks>
            /// This method's responsibility is to release the unmanaged resources in this instance and in this
            /// instance only - another method should call Dispose() in this instance (not in a base or derived instance)
            /// to release all managed resources (if any).
            /// </remarks>
            /// <see cref="Dispose"/>
            ~LogCollection()
            {
                // Finalized - the GC calls the finalizers of the object's base class last.
                Dispose(false);
            }
        }
    }
}
