/*
 * Wraps an operation made by a caller-supplied factory, starts it with this object as its callback
 * target, and reports how it ended through whichever of two caller delegates was given. Start
 * cancels any running operation first, then clears the stored delegates and keeps the new ones
 * only once the start call returns a nonzero serial number. A null operation or a zero serial is
 * reported straight away as NotCreated or CouldNotStart. The completion callback and Cancel both
 * run the CompletedOrCanceled hook and then report through the stored delegates, which must be set
 * by then or an InvalidOperationException is thrown.
 */
using System;
using Welratra.Controller.Desktop.Logging;
using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.SCLib
{
    public class OperationWrapper<TOp> : SCIOpCBSwigBase, IOperation
        where TOp : SCIOp
    {
        public TOp Operation { get; private set; }
        public uint SerialNumber { get; private set; }

        /// <summary>
        /// False when no operation is held, so it is safe to read before the first Start and after
        /// Cancel.
        /// </summary>
        public bool IsRunning { get { return Operation != null && Operation.isRunning(); } }

        /// <summary>
        /// The public Start overloads pass null for one of these two, so a normal start stores only
        /// one delegate.
        /// </summary>
        private OperationEndedHandler operationEnded;
        private ExtendedOperationEndedHandler extendedOperationEnded;

        /// <summary>
        /// Starting runs just before the start call, StartedSuccessfully only when a nonzero serial
        /// comes back, and CompletedOrCanceled both on the completion callback and in Cancel.
        /// </summary>
        protected virtual void Starting() { }
        protected virtual void StartedSuccessfully() { }
        protected virtual void CompletedOrCanceled() { }

        public void Start(Func<TOp> createOperation, ExtendedOperationEndedHandler extendedOperationEnded)
        {
            Start(createOperation, null, extendedOperationEnded);
        }

        public void Start(Func<TOp> createOperation, OperationEndedHandler operationEnded)
        {
            Start(createOperation, operationEnded, null);
        }

        private void Start(
            Func<TOp> createOperation,
            OperationEndedHandler operationEnded,
            ExtendedOperationEndedHandler extendedOperationEnded)
        {
            // Cancel has to run before the delegates are cleared below, so the previous caller
            // gets its Canceled report.
            if (this.IsRunning)
            {
                LogManager.Logger.LogWarning(m => m("Second call to Start. TOp:{0} - cancelling and restarting", typeof(TOp).Name));
                this.Cancel();
            }

            // Delegates are cleared before the new start so that a failed start cannot leave the
            // previous caller's delegates in place for later callbacks.
            this.operationEnded = null;
            this.extendedOperationEnded = null;
            this.Operation = createOperation();
            if (this.Operation != null)
            {
                this.Starting();
                // A returned serial of 0 means the start failed.
                this.SerialNumber = this.Operation._start(this);
                if (this.SerialNumber > 0)
                {
                    this.StartedSuccessfully();
                    this.operationEnded = operationEnded;
                    this.extendedOperationEnded = extendedOperationEnded;
                }
                else
                {
                    // The failure is reported through the arguments rather than the fields,
                    // because the fields stay null on this path. SerialNumber is a uint that is
                    // not above 0 here, so the serial passed is 0.
                    if (operationEnded != null)
                    {
                        operationEnded(OperationEndState.CouldNotStart, this.SerialNumber, 0);
                    }

                    if (extendedOperationEnded != null)
                    {
                        extendedOperationEnded(OperationEndState.CouldNotStart, this.SerialNumber, 0, string.Empty);
                    }
                }
            }
            else
            {
                if (operationEnded != null)
                {
                    operationEnded(OperationEndState.NotCreated, 0, 0);
                }

                if (extendedOperationEnded != null)
                {
                    extendedOperationEnded(OperationEndState.NotCreated, 0, 0, string.Empty);
                }
            }
        }

		public bool Cancel()
		{
            // Returns false without reporting anything, so the delegates are not called for an
            // operation that isn't running.
            if (!this.IsRunning)
            {
                LogManager.Logger.LogWarning(m => m("Attempt to cancel a non-running operation. TOp:{0}", typeof(TOp).Name));
				return false;
            }

			this.CompletedOrCanceled();
			this.Operation._cancel();
			this.Operation = default(TOp);

			// Canceled is reported with the serial before it is reset to 0.
			this.OnOperationCanceled(this.SerialNumber);
			this.SerialNumber = 0;

			return true;
		}

        #region SCIOpCB

        public override void _operationComplete(uint lSerialNum, ushort res)
        {
            // Rejects a callback whose serial differs from the held operation's serial.
            if (lSerialNum != this.Operation.serialNumber())
            {
                throw new InvalidOperationException("Incorrect serial number in operation complete.");
            }

            this.CompletedOrCanceled();
            // A result code of 0 means success. Any other value, for example 5, is passed on as
            // CompletedWithError with result 5.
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
            // Throws when no delegate is stored, which is the state after a failed start or before
            // any start.
            if (this.operationEnded == null && this.extendedOperationEnded == null)
            {
                throw new InvalidOperationException("No delegate to call to say the operation ended.");
            }

            if (this.operationEnded != null)
            {
                this.operationEnded(OperationEndState.CompletedSuccessfully, serialNumber, 0);
            }

            if (this.extendedOperationEnded != null)
            {
                // The result string is read from the operation that is still held, and is empty if
                // the operation is null.
                this.extendedOperationEnded(OperationEndState.CompletedSuccessfully, serialNumber, (ushort) 0,
                                            this.Operation == null ? string.Empty : this.Operation.getResultString());
            }
        }

        protected void OnOperationCompleteWithError(uint serialNumber, ushort result)
        {
            if (this.operationEnded == null && this.extendedOperationEnded == null)
            {
                throw new InvalidOperationException("No delegate to call to say the operation ended.");
            }

            if (this.operationEnded != null)
            {
                this.operationEnded(OperationEndState.CompletedWithError, serialNumber, result);
            }

            if (this.extendedOperationEnded != null)
            {
                this.extendedOperationEnded(OperationEndState.CompletedWithError, serialNumber, result,
                                            this.Operation == null ? string.Empty : this.Operation.getResultString());
            }
        }

        protected void OnOperationCanceled(uint serialNumber)
        {
            if (this.operationEnded == null && this.extendedOperationEnded == null)
            {
                throw new InvalidOperationException("No delegate to call to say the operation ended.");
            }

            if (this.operationEnded != null)
            {
                this.operationEnded(OperationEndState.Canceled, serialNumber, 0);
            }

            if (this.extendedOperationEnded != null)
            {
                this.extendedOperationEnded(OperationEndState.Canceled, serialNumber, 0, string.Empty);
            }
        }
        #endregion
    }
}
