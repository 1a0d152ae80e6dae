namespace Welratra.Controller.Desktop.SCLib
{
    public enum OperationBusyLevel
    {
        /// <summary>
        /// NonBlocking is explicitly 0, so a default OperationBusyLevel means no blocking; the
        /// other levels are 1 and 2.
        /// </summary>
        NonBlocking = 0,
        // this window is opened in a new thread and is non modal, so the user can still use the app while it is busy.
        MainWindowBlocking,
        // this window is opened in a new thread and is modal for the entire app,so the user can't do anything else while it is busy.
        ApplicationBlocking
    };

    public interface IBlockingOperation : IOperation
    {
        OperationBusyLevel BusyLevel { get; }
        double PercentComplete { get; }
        string BusyMessage { get; set; }
        bool WillUpdatePercentComplete { get; }
    }
}
