/*
 * Defines operation busy levels and end states, and the interface for a cancellable operation
 * identified by a serial number. IBlockingOperation adds a busy level, a percentage complete, a
 * busy message and whether that percentage will be updated.
 */
namespace Welratra.Controller.Desktop.SCLib
{
    public enum OperationBusyLevel
    {
        NonBlocking = 0,
        MainWindowBlocking = 1,
        ApplicationBlocking = 2,
    }

    public enum OperationEndState
    {
        CompletedSuccessfully = 0,
        NotCreated = 1,
        CouldNotStart = 2,
        CompletedWithError = 3,
        Canceled = 4,
    }

    public interface IOperation
    {
        bool Cancel();
        bool IsRunning { get; }
        uint SerialNumber { get; }
    }

    public interface IBlockingOperation : IOperation
    {
        OperationBusyLevel BusyLevel { get; }
        double PercentComplete { get; }
        string BusyMessage { get; set; }
        bool WillUpdatePercentComplete { get; }
    }
}
