/*
 * Forwards each log message from the library, with its module, level and text unchanged, to a
 * delegate the program sets.
 */
using Welratra.Controller.Desktop.Logging;
using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.SCLib
{
    /// <summary>
    /// Hands the library's log messages to Handler.
    /// </summary>
    public class LogCallback : SCLibLogCallback
    {
        public LogHandler Handler { get; set; }

        public override void LogDebugMessage(string pszModule, int level, string pszMessage)
        {
            // While no handler is set, messages are dropped.
            if (Handler != null)
            {
                Handler(pszModule, level, pszMessage);
            }
        }
    }
}
