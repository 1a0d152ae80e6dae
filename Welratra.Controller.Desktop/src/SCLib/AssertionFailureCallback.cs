/*
 * Forwards each assertion failure the library reports, with its file name, line number and text
 * unchanged, to a delegate the program sets.
 */
using Welratra.Controller.Desktop.Logging;
using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.SCLib
{
    /// <summary>
    /// Hands the library's failed assertions to Handler.
    /// </summary>
    public class AssertionFailureCallback : SCLibAssertionFailureCallback
    {
        public AssertionFailureHandler Handler { get; set; }

        public override void assertionFailed(string sFileName, int lineNumber, string sAssertionText)
        {
            // While no handler is set, the failure is dropped and nothing else reacts to it.
            if (Handler != null)
            {
                Handler(sFileName, lineNumber, sAssertionText);
            }
        }
    }
}
