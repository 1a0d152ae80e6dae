/*
 * Runs one interop operation at a time and reports how it ended through a basic handler, an
 * extended handler or both. Start creates the operation, calls the Starting hook and starts it
 * with this object as the completion callback. It keeps the handlers only when a nonzero serial
 * number comes back, and otherwise reports CouldNotStart or NotCreated at once. _operationComplete
 * checks the serial number, calls CompletedOrCanceled and reports success or error. Cancel stops a
 * running operation, clears it and reports Canceled.
 */
using System;
using System.Runtime.CompilerServices;
using Welratra.Controller.Desktop.Logging;
using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.SCLib
{
    public class OperationWrapper<TOp> : SCIOpCBSwigBase, IOperation where TOp : SCIOp
    {
        private OperationEndedHandler operationEnded;
        private ExtendedOperationEndedHandler extendedOperationEnded;

        public TOp Operation { get; private set; }
        public uint SerialNumber { get; private set; }
        /// <summary>
        /// False both before any start and after Cancel, because Cancel sets Operation to null.
        /// </summary>
        public bool IsRunning { get { return Operation != null && Operation.isRunning(); } }

        protected virtual void Starting()
        {
        }
        protected virtual void StartedSuccessfully()
        {
        }
        protected virtual void CompletedOrCanceled()
        {
        }

        public void Start(Func<TOp> createOperation, ExtendedOperationEndedHandler extendedOperationEnded)
        {
            Start(createOperation, null, extendedOperationEnded);
        }

        public void Start(Func<TOp> createOperation, OperationEndedHandler operationEnded)
        {
            Start(createOperation, operationEnded, null);
        }

        private void Start(Func<TOp> createOperation, OperationEndedHandler operationEnded, ExtendedOperationEndedHandler extendedOperationEnded)
        {
            // A running operation is cancelled before the handler fields are cleared, so its
            // Canceled report goes to the old handlers rather than the new ones.
            if (this.IsRunning)
            {
                LogManager.Logger.LogWarning(
                    m => m("Second call to Start. TOp:{0} - cancelling and restarting", typeof (TOp).Name));
                this.Cancel();
            }

            // Handlers are cleared first and stored only after a successful start, so a failed
            // start reports through the passed-in handlers directly and leaves none stored.
            this.operationEnded = null;
            this.extendedOperationEnded = null;

            Operation = createOperation();

            if (Operation != null)
            {
                // Called before _start so a subclass can attach callbacks to the new operation
                // before it runs.
                this.Starting();

                SerialNumber = Operation._start(this);

                // A serial number of zero means the start failed, so the CouldNotStart report
                // carries serial number 0.
                if (SerialNumber > 0)
                {
                    this.StartedSuccessfully();

                    this.operationEnded = operationEnded;
                    this.extendedOperationEnded = extendedOperationEnded;
                }
                else
                {
                    if (operationEnded != null) operationEnded(OperationEndState.CouldNotStart, this.SerialNumber, 0);
                    if (extendedOperationEnded != null) extendedOperationEnded(OperationEndState.CouldNotStart, this.SerialNumber, 0, string.Empty);
                }
            }
            else
            {
                if (operationEnded != null) operationEnded(OperationEndState.NotCreated, 0, 0);
                if (extendedOperationEnded != null) extendedOperationEnded(OperationEndState.NotCreated, 0, 0, string.Empty);
            }
        }

        public bool Cancel()
        {
            if (!this.IsRunning)
            {
                LogManager.Logger.LogWarning(m => m("Attempt to cancel a non-running operation. TOp:{0}", typeof (TOp).Name));
                return false;
            }

            // The hook runs before the cancel and before Operation is cleared, so a subclass can
            // still reach the operation there.
            this.CompletedOrCanceled();

            var operation = Operation;
            operation._cancel();
            Operation = null;

            // Reported with the old serial number, which is reset to 0 only afterwards.
            this.OnOperationCanceled(this.SerialNumber);

            SerialNumber = 0;

            return true;
        }

        public override void _operationComplete(uint lSerialNum, ushort res)
        {
            // Completion for any serial number other than the current operation's is rejected with
            // an exception instead of being reported.
            if (lSerialNum != Operation.serialNumber())
            {
                throw new InvalidOperationException("Incorrect serial number in operation complete.");
            }

            this.CompletedOrCanceled();

            // A result code of 0 counts as success; any other value is passed on as the error
            // code, so 5 reaches the handlers as result 5 with state CompletedWithError.
            if (res == 0)
            {
                this.OnOperationCompleteWithSuccess(lSerialNum);
            }
            else
            {
                this.OnOperationCompleteWithError(lSerialNum, res);
            }
        }

        protected void OnOperationCompleteWithSuccess(uint serialNumber)
        {
            // Throws when no handler is stored, which is the case before a successful Start.
            if (operationEnded == null && extendedOperationEnded == null) throw new InvalidOperationException("No delegate to call to say the operation ended.");
            if (operationEnded != null)
            {
                operationEnded(OperationEndState.CompletedSuccessfully, serialNumber, 0);
            }

            if (extendedOperationEnded != null)
            {
                // Only the extended handler receives the operation's result string, or an empty
                // string when Operation is null.
                extendedOperationEnded(OperationEndState.CompletedSuccessfully, serialNumber, 0, Operation == null ? string.Empty : Operation.getResultString());
            }
        }

        protected void OnOperationCompleteWithError(uint serialNumber, ushort result)
        {
            if (operationEnded == null && extendedOperationEnded == null) throw new InvalidOperationException("No delegate to call to say the operation ended.");
            if (operationEnded != null)
            {
                operationEnded(OperationEndState.CompletedWithError, serialNumber, result);
            }

            if (extendedOperationEnded != null)
            {
                extendedOperationEnded(OperationEndState.CompletedWithError, serialNumber, result, Operation == null ? string.Empty : Operation.getResultString());
            }
        }

        protected void OnOperationCanceled(uint serialNumber)
        {
            if (operationEnded == null && extendedOperationEnded == null) throw new InvalidOperationException("No delegate to call to say the operation ended.");
            if (operationEnded != null)
            {
                operationEnded(OperationEndState.Canceled, serialNumber, 0);
            }

            if (extendedOperationEnded != null)
            {
                extendedOperationEnded(OperationEndState.Canceled, serialNumber, 0, string.Empty);
            }
        }
    }
}
