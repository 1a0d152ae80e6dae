/*
 * Answers the library's request for the diagnostic console log by invoking the assigned Handler
 * delegate.
 */
using Welratra.SCLib;
using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.SCLib
{
	public class DiagnosticConsoleLogCallback : SCLibDiagnosticConsoleLogCallback
	{
		public DiagnosticHandler Handler { get; set; }

		public override string getDiagnosticConsoleLog()
		{
			return Handler();
		}
	}
}
