/*
 * Answers the native library's request for the diagnostic console log by calling the Handler
 * delegate, so Handler must be set before the library asks.
 */
using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.SCLib
{
    public class DiagnosticConsoleLogCallback : SCLibDiagnosticConsoleLogCallback
    {
        public DiagnosticHandler Handler { get; set; }

        public override string getDiagnosticConsoleLog()
        {
            return Handler.Invoke();
        }
    }
}
