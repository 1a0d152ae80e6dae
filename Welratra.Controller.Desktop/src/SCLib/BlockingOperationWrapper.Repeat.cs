/*
 * Tracks a blocking native operation for the application's busy display. On start it reads an
 * optional progress interface, takes the interface's text and first percentage, and polls the
 * percentage every 500 ms on a dispatcher timer. It then registers itself with the root busy
 * model. Each real change of PercentComplete notifies that model, and completion or cancellation
 * unregisters the wrapper and stops polling.
 */
using System;
using Welratra.Controller.Desktop.SCLib.ViewModel;
using Welratra.SCLib.Interop;
using System.Windows.Threading;

namespace Welratra.Controller.Desktop.SCLib
{
    public class BlockingOperationWrapper<TOp> : OperationWrapper<TOp>, IBlockingOperation where TOp : SCIOp
    {
        public OperationBusyLevel BusyLevel { get; set; }
        double percentComplete;
        public double PercentComplete
        {
            get
            {
                return percentComplete;
            }
            set
            {
                // Using Equals rather than != means an unchanged value sends no notification, and
                // that includes a repeated NaN.
                if (!percentComplete.Equals(value))
                {
                    percentComplete = value;
                    if (Listener.Singleton.Root != null && Listener.Singleton.Root.Busy != null)
                    {
                        Listener.Singleton.Root.Busy.OperationPercentCompletedChanged();
                    }
                }
            }
        }
        
        public string BusyMessage { get; set; }
        public bool WillUpdatePercentComplete { get; set; }

        protected override void StartedSuccessfully()
        {
            if (Operation != null)
            {
                // query for an operation progress interface
                var operationProgress = Operation.QueryInterface<SCIOperationProgress>();
                if (operationProgress != null)
                {
                    // Operations without a progress interface leave WillUpdatePercentComplete
                    // false and are never polled.
                    WillUpdatePercentComplete = true;
                    BusyMessage = operationProgress.getProgressText();
                    PercentComplete = operationProgress.getPercentageCompleted();
                    progressPollingTimer.Tick += new EventHandler(progressPollingTimer_Tick);
                    progressPollingTimer.Start();
                }
            }

            if (Listener.Singleton.Root != null && Listener.Singleton.Root.Busy != null)
            {
                Listener.Singleton.Root.Busy.WatchOperation(this);
            }
        }

        void progressPollingTimer_Tick(object sender, EventArgs e)
        {
            // The interface is queried again on each tick. Only the percentage is refreshed, so
            // BusyMessage keeps the text read at start.
            var operationProgress = Operation.QueryInterface<SCIOperationProgress>();
            if (operationProgress != null)
            {
                PercentComplete = operationProgress.getPercentageCompleted();
            }
        }

        protected override void CompletedOrCanceled()
        {
            if (Listener.Singleton.Root != null && Listener.Singleton.Root.Busy != null)
            {
                Listener.Singleton.Root.Busy.OperationComplete(this);
            }

            // The handler is unhooked and the timer stopped only if polling was started. A new
            // delegate instance still removes the handler, because delegates with the same target
            // and method compare equal.
            if (progressPollingTimer.IsEnabled)
            {
                progressPollingTimer.Tick -= new EventHandler(progressPollingTimer_Tick);
                progressPollingTimer.Stop();
            }
        }

        /// <summary>
        /// A DispatcherTimer raises Tick on the dispatcher of the thread that created it, which
        /// here is the thread that constructs the wrapper.
        /// </summary>
        DispatcherTimer progressPollingTimer = new DispatcherTimer() { Interval = TimeSpan.FromMilliseconds(500.0) };
    }
}
