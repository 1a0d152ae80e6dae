using Welratra.Controller.Desktop.Logging;
using Welratra.Controller.Desktop.UI;
using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.SCLib
{
    // Diagnostics hook
    public delegate string DiagnosticHandler();

    // Common patterns to consolidate
    public delegate void OperationEndedHandler(OperationEndState endState, uint serialNumber, ushort sclibResult);
    /// <summary>
    /// Same as OperationEndedHandler, plus a result string alongside the numeric result code.
    /// </summary>
    public delegate void ExtendedOperationEndedHandler(OperationEndState endState, uint serialNumber, ushort sclibResult, string resultString);

    // Truncated string diagnostics hooks
    public delegate string GetTruncatedStringsHandler();
    /// <summary>
    /// Empties the truncated-string record that GetTruncatedStringsHandler reports.
    /// </summary>
    public delegate void ClearTruncatedStringsHandler();

    /// <summary>
    /// Work to run on the UI thread.
    /// </summary>
    public delegate void UIThreadHandler();

    /// <summary>
    /// Forwards an SCLib event of the given id to its subscribers
    /// </summary>
    public interface IEventWrapper<TSender> where TSender : SCIObj
    {
        /// <summary>
        /// Lets a caller skip forwarding when nobody listens.
        /// </summary>
        bool HasSubscribers { get; }
        string EventId { get; }
        /// <summary>
        /// The sender must derive from SCIObj.
        /// </summary>
        void OnEvent(TSender sender);
    }
}
