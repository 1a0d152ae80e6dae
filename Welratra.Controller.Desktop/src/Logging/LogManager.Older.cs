using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.XPath;

namespace Welratra.Controller.Desktop.Logging
{
	/// <summary>
	/// Represents an object that backs up old log files and sends a trace
	/// to a file.
	/// </summary>
	/// <remarks>
	/// Concurrency characteristics:  This class is (and must be) reentrant, and safe for calls by any thread.
	/// </remarks>
	public static class LogManager
	{
		#region Types and Constants

		/// <summary>
		/// Defines the style in which strings are formatted for a log that receives strings with
		/// separate module and message strings.  Use <see cref="System.String.Format(System.String,System.Object[])"/>
		/// with an argument list consisting of the module string and message string.
		/// </summary>
		public const string ModuleLoggingFormat = ModuleIndicator + "{0} " + MessageIndicator + "{1}";

		/// <summary>
		/// The module indicator to expect for the formatting of strings where the module and message strings are really in one string.
		/// </summary>
		private const string ModuleIndicator = "@Module:";

		/// <summary>
		/// The message indicator to expect for the formatting of strings where the module and message strings are really in one string.
		/// </summary>
		private const string MessageIndicator = "@Message:";

		/// <summary>
		/// Defines the format for an Anacapa trace line, to be used with
		/// <see cref="String.Format(IFormatProvider,String,Object[])"/>.  Parameters:
		///     1:  Local date/time of the trace, in the format defined
		///         by <see cref="AnacapaStyleDateFormat"/>.
		///     2:  Log module name.
		///     3:  Severity.
		///     4:  Message.
		/// </summary>
		private const string AnacapaStyleFormat = "[{0}] <diag:{1},{2}>{3}\n";

		/// <summary>
		/// Defines the format for a date/time to include in an Anacapa-style
		/// trace line.  To be used with
		/// <see cref="DateTime.ToString(String, IFormatProvider)" /> ,
		/// using the <see cref="CultureInfo"/>.InvariantCulture
		/// as the format provider.
		/// </summary>
		private const string AnacapaStyleDateFormat = "ddd MMM dd HH':'mm':'ss yyyy";

		#region EmptyClass

		/// <summary>
		/// A type with no members, for use as a lock.
		/// </summary>
		private class EmptyClass
		{
		}

		#endregion

		#region Log

		/// <summary>
		/// Represents a log file being read from.
		/// </summary>
		private class Log
		{
			public XPathNodeIterator NodeIterator { get; set; }
			public XmlNamespaceManager NamespaceManager { get; set; }
			public DateTime TopDateTime { get; private set; }

			public XPathNavigator Current
			{
				get
				{
					if (null != NodeIterator)
					{
						return NodeIterator.Current;
					}

					return null;
				}
			}

			public bool MoveNext()
			{
				if (null == NodeIterator)
				{
					return false;
				}

				if (NodeIterator.MoveNext()
					&& (null != NodeIterator.Current))
				{
					var node = NodeIterator.Current.Select("sys:System/sys:TimeCreated", NamespaceManager);
					if ((null != node)
						&& node.MoveNext()
						&& (null != node.Current))
					{
						string time = node.Current.GetAttribute("SystemTime", string.Empty);
						DateTime dateTime;
						if (!string.IsNullOrEmpty(time) && DateTime.TryParse(time, out dateTime))
						{
							TopDateTime = dateTime;
							return true;
						}
					}
				}

				return false;
			}
		}

		#endregion

		#region LogCollection

		/// <summary>
		/// Represents a collection of log objects, and some XML readers that can be disposed of
		/// when the collection is finished with.
		/// </summary>	
		private class LogCollection
			: Collection<Log>, IDisposable
		{
			#region Properties

			public Collection<XmlReader> XmlReaders
			{
				get
				{
					return this.xmlReaders;
				}
			}

			private Collection<XmlReader> xmlReaders = new Collection<XmlReader>();

			#endregion

			#region IDisposable Members

			public void Dispose()
			{
				Dispose(true);
				GC.SuppressFinalize(this);
			}

			protected virtual void Dispose(bool disposing)
			{
				if (!this.disposed)
				{
					if (disposing)
					{
						foreach (XmlReader xmlReader in this.xmlReaders)
						{
							var disposable = xmlReader as IDisposable;
							if (null != disposable)
							{
								disposable.Dispose();
							}
						}
						this.xmlReaders.Clear();
					}

					//shared cleanup logic
					this.disposed = true;
				}
			}

			// Use C# destructor syntax for finalization code.
			// This destructor will run only if the Dispose method
			// does not get called.
			// It gives your base class the opportunity to finalize.
			// Do not provide destructors in types derived from this class.
			~LogCollection()
			{
				// Do not re-create Dispose clean-up code here.
				// Calling Dispose(false) is optimal in terms of
				// readability and maintainability.
				Dispose(false);
			}

			private bool disposed = false;

			#endregion
		}

		#endregion

		#endregion

		private static Logger logger;

		#region Public methods

		/// <summary>
		/// Gets the <see cref="ILogger"/> object that provides access to the application's log.
		/// </summary>
		/// The object, or a dummy object that does nothing, if logging has been disabled.
		public static ILogger Logger
		{
			[SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope")]
			get
			{
				if (isLoggingDisabled)
				{
					return silentNonLogger;
				}

				Logger currentLogger = logger;
				if (null == currentLogger)
				{
					// The first logger ever created closes itself at once and prunes old files
					// before any entries are written. The logger is then rebuilt on the next
					// access.
					Logger firstTimeLogger = null;
					string diagnosticsDirectoryName = null;
					string diagnosticsLogName = null;
					lock (logLock)
					{
						if (null == logger)
						{
							// While the log files are being rolled, callers get the silent logger
							// instead of one that is about to be closed.
							if (isManipulatingLog)
							{
								// Another user has just hit it's max log entries, and has just now (since we entered the lock) deleted
								// any old files.  The logger will be recreated shortly, so everything including ourself should stay away from the logger.
								return silentNonLogger;
							}

							isManipulatingLog = true; // Stops someone from going to get logger completely on top of us in the middle of our ritual.
							
							var trueLogger = new Logger();
							trueLogger.HitMaxEntries += realLogger_HitMaxEntries;
							logger = trueLogger; // This is the first time the logger is actually created.

							isManipulatingLog = false;

							if (isFirstLoggerGet)
							{
								isFirstLoggerGet = false;
								firstTimeLogger = trueLogger;
							}
						}
					}
					if (null != firstTimeLogger)
					{
						try
						{
							PrepareAndClearOldLogFiles(firstTimeLogger, out diagnosticsDirectoryName, out diagnosticsLogName);
						}
						finally
						{
							// Always resets state, even if pruning throws, so later calls are not
							// stuck on the silent logger.
							FinishUp();
						}
					}

					// The recursive Logger get builds a fresh logger, because FinishUp has cleared
					// it, and replays entries the silent logger buffered meanwhile.
					ILogger nextLogger = Logger;
					silentNonLogger.SendMissedEntriesToOtherLogger(nextLogger);
					return nextLogger;
				}

				return currentLogger;
			}
		}

		/// <summary>
		/// Disable all logging to disk.
		/// </summary>
		public static void DisableLogging()
		{
			isLoggingDisabled = true;
		}

		private static void realLogger_HitMaxEntries(object sender, System.EventArgs e)
		{
			Logger realLogger = Logger as Logger;
			if ((null != realLogger)
				&& !string.IsNullOrEmpty(realLogger.XmlListenerInitializationString))
			{
				try
				{
					string diagnosticsDirectoryName;
					string diagnosticsLogName;
					PrepareAndClearOldLogFiles(realLogger, out diagnosticsDirectoryName, out diagnosticsLogName);
				}
				finally
				{
					FinishUp();
				}
			}
		}

		private static void PrepareAndClearOldLogFiles(Logger realLogger,
			out string directoryName, out string fileName)
		{
			lock (logLock)
			{
				realLogger.Close();
				// Cleared inside the lock so no thread picks up the logger that was just closed.
				logger = null;	// Since we've closed the logger, we can't write anything to it.  Make sure no one who grabs the logger, grabs a closed logger.
				isManipulatingLog = true; // Stops someone from going to get logger completely on top of us in the middle of our ritual.
			}

			// Checked after closing, so on this exception the logger is already closed and only
			// FinishUp restores a usable one.
			if (string.IsNullOrEmpty(realLogger.XmlListenerInitializationString))
			{
				throw new InvalidOperationException("The real logger does not have an initialization string.");
			}
			string logFilePath = Path.GetFullPath(realLogger.XmlListenerInitializationString);
			directoryName = Path.GetDirectoryName(logFilePath);
			fileName = Path.GetFileName(logFilePath);
			ClearOldLogFiles(directoryName, fileName, realLogger.MaxFiles);
		}

		private static void ClearOldLogFiles(string directoryName, string fileName, int maxFiles)
		{
			// Get all files in the diagnostics file directory, in order of oldest file to newest.
			SortedDictionary<DateTime, List<string>> fileList = new SortedDictionary<DateTime, List<string>>();

			// The pattern matches every file whose name ends with the log name, so rolled copies
			// with a prefix are included.
			IEnumerable<string> files = Directory.EnumerateFiles(directoryName, "*" + fileName, SearchOption.TopDirectoryOnly);
			if (null != files)
			{
				foreach (string otherLogFile in files)
				{
					if (!string.IsNullOrEmpty(otherLogFile))
					{
						var fileInfo = new FileInfo(otherLogFile);

						// Delete this file if it's empty.
						if (0 == fileInfo.Length)
						{
							try
							{
								// A deleted empty file is still added to the list below and
								// counted. A later delete of it finds nothing and still lowers the
								// count.
								fileInfo.Delete();
							}
							catch (IOException)
							{
							}
						}

						DateTime logFileDateTime = fileInfo.LastWriteTimeUtc;
						List<string> fileListValue;
						if (fileList.TryGetValue(logFileDateTime, out fileListValue) && null != fileListValue)
						{
							fileListValue.Add(otherLogFile);
						}
						else
						{
							fileList.Add(logFileDateTime, new List<string>() { otherLogFile });
						}
					}
				}
			}

			// Now delete files, until there are only RealLogger.MaxFiles number of files
			// left in the diagnostics directory.
			int count = fileList.Count;
			if (null != fileList.Values)
			{
				foreach (List<string> oldFiles in fileList.Values)
				{
					if (null != oldFiles)
					{
						foreach (string oldFile in oldFiles)
						{
							if (!string.IsNullOrEmpty(oldFile))
							{
								// This break leaves only the inner loop, and the outer loop goes
								// on to the next time group. Once count reaches maxFiles, nothing
								// more is deleted.
								if (count <= maxFiles)
								{
									break;
								}

								try
								{
									// A file that cannot be deleted is skipped and not counted
									// down, so a newer file may be deleted in its place.
									File.Delete(oldFile);
									--count;
								}
								catch (IOException)
								{
								}
								catch (UnauthorizedAccessException)
								{
								}
							}
						}
					}
				}
			}
		}

		private static void FinishUp()
		{
			lock (logLock)
			{
				// Forces the next Logger access to build a new logger, because the previous one
				// was closed during pruning.
				logger = null; // Just to make sure that the logger is recreated, so we get a non-closed logger.
				isManipulatingLog = false; // Indicate the we are done with our job.
			}
		}

		/// <summary>
		/// Read all of the log files into a StringBuilder optimized for appending the string
		/// in chronological order.
		/// </summary>
		/// <param name="diagnosticsOutput">The string containing the diagnostics.</param>
		[SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope")]
		public static void ReadLogForDiagnostics(StringBuilder diagnosticsOutput)
		{
			Logger realLogger = Logger as Logger;
			if ((null != realLogger)
				&& !string.IsNullOrEmpty(realLogger.XmlListenerInitializationString))
			{
				try
				{
					string diagnosticsDirectoryName;
					string diagnosticsLogName;
					// Closes the live logger and prunes files first, so the files read below are
					// no longer being written and their number is already limited to MaxFiles.
					PrepareAndClearOldLogFiles(realLogger, out diagnosticsDirectoryName, out diagnosticsLogName);

					// Now read everything.
					var readerSettings = new XmlReaderSettings();
					// Fragment conformance lets a file hold many top-level E2ETraceEvent elements
					// without a single root.
					readerSettings.ConformanceLevel = ConformanceLevel.Fragment;

					using (var sortedLogs = new LogCollection())
					{
						IEnumerable<string> files = Directory.EnumerateFiles(diagnosticsDirectoryName, "*" + diagnosticsLogName, SearchOption.TopDirectoryOnly);
						if (null != files)
						{
							foreach (string otherLogFile in files)
							{
								if (!string.IsNullOrEmpty(otherLogFile))
								{
									try
									{
										var xmlDoc = XmlReader.Create(otherLogFile, readerSettings);
										// The reader is registered before parsing so it is still
										// disposed with the collection if XPathDocument throws.
										sortedLogs.XmlReaders.Add(xmlDoc);

										var xPathDoc = new XPathDocument(xmlDoc);
										var nav = xPathDoc.CreateNavigator();
										if (null != nav)
										{
											var manager = new XmlNamespaceManager(nav.NameTable);
											manager.AddNamespace("te", "http://schemas.microsoft.com/2004/06/E2ETraceEvent");
											manager.AddNamespace("sys", "http://schemas.microsoft.com/2004/06/windows/eventlog/system");
											var nodeIterator = nav.Select("te:E2ETraceEvent", manager);

											Log log = new Log();
											log.NodeIterator = nodeIterator;
											log.NamespaceManager = manager;
											// Only logs that have at least one entry with a
											// readable time join the merge, so every Log in the
											// collection has a valid TopDateTime.
											if (log.MoveNext())
											{
												sortedLogs.Add(log);
											}
										}
									}
									catch (IOException)
									{
									}
									catch (XmlException)
									{
									}
								}
							}
						}

						// K-way merge: each pass picks the log whose current entry has the
						// earliest time, writes that entry, then advances that log only. A log
						// leaves the collection once it has no further entry with a readable time.
						while (sortedLogs.Count > 0)
						{
							DateTime lowestDateTime = DateTime.MaxValue;
							Log lowestLog = null;
							foreach (var log in sortedLogs)
							{
								// Strict "<" means that on equal times the log added first wins.
								// An entry dated exactly DateTime.MaxValue is never picked, and
								// the loop then stops through the break below.
								if ((null != log) && (log.TopDateTime < lowestDateTime))
								{
									lowestLog = log;
									lowestDateTime = log.TopDateTime;
								}
							}

							if ((null != lowestLog) && (null != lowestLog.Current))
							{
								WriteAnacapaStyleLine(diagnosticsOutput, lowestLog, lowestDateTime);
								// MoveNext also returns false on an entry whose TimeCreated is
								// missing or unparsable, so that log's remaining entries are
								// dropped from the report.
								if (!lowestLog.MoveNext())
								{
									sortedLogs.Remove(lowestLog);
								}
							}
							else
							{
								break;
							}
						}
					}
				}
				finally
				{
					FinishUp();
				}
			}
		}

		private static void WriteAnacapaStyleLine(StringBuilder output, Log log, DateTime timestamp)
		{
			// TopDateTime comes from DateTime.TryParse of SystemTime and is converted to local
			// time for display. The invariant culture keeps day and month names in English.
			DateTime local = timestamp.ToLocalTime();
			string formattedDate = local.ToString(AnacapaStyleDateFormat, CultureInfo.InvariantCulture);

			int severity = 0;
			XPathNodeIterator typeIterator = log.Current.Select("sys:System/sys:SubType", log.NamespaceManager);
			if ((null != typeIterator)
				&& typeIterator.MoveNext()
				&& (null != typeIterator.Current)
				)
			{
				string type = typeIterator.Current.GetAttribute("Name", string.Empty);
				if (!string.IsNullOrEmpty(type))
				{
					// Maps the trace event type to the numbers 0 to 4 for Critical through
					// Verbose. An unknown name gives 5, and a missing SubType leaves 0.
					switch (type)
					{
						case "Critical":
							severity = 0;
							break;
						case "Error":
							severity = 1;
							break;
						case "Warning":
							severity = 2;
							break;
						case "Information":
							severity = 3;
							break;
						case "Verbose":
							severity = 4;
							break;
						default:
							severity = 5;
							break;
					}
				}
			}

			// Default module used when the entry has no "@Module:" prefix or has structured data
			// items.
			string module = "WDCR";
			string message = string.Empty;
			XPathNodeIterator moduleIterator = log.Current.Select("te:ApplicationData", log.NamespaceManager);
			if ((null != moduleIterator) && moduleIterator.MoveNext() && (null != moduleIterator.Current))
			{
				XPathNodeIterator messageIterator = moduleIterator.Current.Select("te:TraceData/te:DataItem", log.NamespaceManager);
				if (messageIterator.MoveNext() && (null != messageIterator.Current))
				{
					message = messageIterator.Current.InnerXml;
					// Several data items are joined with "/", so items "a" and "b" give the
					// message "a/b".
					while (messageIterator.MoveNext() && (null != messageIterator.Current))
					{
						message += "/";
						message += messageIterator.Current.InnerXml;
					}
				}
				else
				{
					message = moduleIterator.Current.InnerXml;
					if (!string.IsNullOrEmpty(message))
					{
						int messageIndicatorIndex = message.IndexOf(MessageIndicator, StringComparison.Ordinal);
						// Splits only text that starts with "@Module:" and has a non-empty module
						// and a non-empty message. For "@Module:Net @Message:up" the module is
						// "Net " and the message is "up". Anything else is kept whole under the
						// default module.
						if (message.StartsWith(ModuleIndicator, StringComparison.Ordinal)
							&& (messageIndicatorIndex > 0)
							&& (messageIndicatorIndex > ModuleIndicator.Length)
							&& ((messageIndicatorIndex + MessageIndicator.Length) < message.Length)
							)
						{
							// The module keeps the space that ModuleLoggingFormat puts before the
							// message indicator.
							module = message.Substring(ModuleIndicator.Length, messageIndicatorIndex - ModuleIndicator.Length);
							message = message.Substring(messageIndicatorIndex + MessageIndicator.Length);
						}
					}
				}
			}

			string outputString = string.Format(CultureInfo.InvariantCulture, AnacapaStyleFormat,
				formattedDate,
				module,
				severity,
				message
				);
			// Formatting the message can leave CRLF pairs, for example from multi-line message
			// text; each becomes "/" so one event stays on one line of the report. A lone "\n",
			// such as the terminator, is kept.
			output.Append(outputString.Replace("\r\n", "/")); // string.Format replaces all "\n" with "\r\n", we don't want CRLFs in the log content though.
		}

		[SuppressMessage("Microsoft.Design", "CA1053:StaticHolderTypesShouldNotHaveDefaultConstructors")]
		private static EmptyClass logLock = new EmptyClass();
		private static bool isManipulatingLog = false;	// In order to avoid tangle loops getting the logger while destroying it.  Since we don't get a logger while one is "in the middle" of being destroyed.  Stay in mutex while watching and messing with this variable.

		private static bool isFirstLoggerGet = true;	// Otherwise log rolling occurs on the second call, since we could not assure correct order.
		private static SilentNonLogger silentNonLogger = new SilentNonLogger();
		private static bool isLoggingDisabled = false;
		#endregion
	}
}
