/*
 * Defines how an operation can end, with CompletedSuccessfully fixed at zero. Its delegates report
 * an end with the operation's serial number and a 16-bit result, and supply callbacks that return
 * or clear truncated-string and diagnostic text.
 */
using System;

namespace Welratra.Controller.Desktop.SCLib
{
    public enum OperationEndState
    {
        CompletedSuccessfully = 0,
        NotCreated,
        CouldNotStart,
        CompletedWithError,
        Canceled
    }

    public delegate void OperationEndedHandler(OperationEndState endState, UInt32 serialNumber, UInt16 sclibResult);
    public delegate void ExtendedOperationEndedHandler(OperationEndState endState, UInt32 serialNumber, UInt16 sclibResult, string resultString);
    public delegate void ClearTruncatedStringsHandler();
    public delegate string GetTruncatedStringsHandler();
    public delegate string DiagnosticHandler();
}
