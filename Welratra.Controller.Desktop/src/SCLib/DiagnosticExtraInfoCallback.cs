/*
 * Supplies diagnostic extra info to the library by returning whatever the assigned Handler
 * delegate produces.
 */
using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.SCLib
{
    public class DiagnosticExtraInfoCallback : SCLibDiagnosticExtraInfoCallback
    {
        public DiagnosticHandler Handler { get; set; }

        public override string getDiagnosticExtraInfo()
        {
            return Handler();
        }
    }
}
