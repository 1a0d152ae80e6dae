using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.SCLib.ViewModel
{
    /// <summary>
    /// What keeps the program busy: the blocking operations that run (BlockingOperationWrapper
    /// reports them) and the modal dialogs that are open. The busy skin binds to it.
    /// </summary>
    public class BusyViewModel : AbstractViewModel<SCISystem>
    {
        private readonly List<IBlockingOperation> operations = new List<IBlockingOperation>();
        // The open modal dialogs, latest last. Held as objects so that the view model also loads
        // where no window library is (the tests under Mono).
        private readonly List<object> modalDialogs = new List<object>();

        public override void Update(SCISystem model)
        {
            IsModelValid = model != null;
        }

        public override void Invalidate()
        {
            IsModelValid = false;
        }

        /// <summary>
        /// True while an operation that blocks the main window or the whole program runs.
        /// </summary>
        public bool IsBlocking
        {
            get { return operations.Any(op => op.BusyLevel != OperationBusyLevel.NonBlocking); }
        }

        public bool IsModalDialogShowing
        {
            get { return modalDialogs.Count > 0; }
        }

        /// <summary>
        /// The message, progress and progress kind of the latest blocking operation.
        /// </summary>
        public string BusyMessage
        {
            get { return LatestOperation != null ? LatestOperation.BusyMessage : null; }
        }

        public double PercentComplete
        {
            get { return LatestOperation != null ? LatestOperation.PercentComplete : 0.0; }
        }

        public bool IsIndeterminate
        {
            get { return LatestOperation == null || !LatestOperation.WillUpdatePercentComplete; }
        }

        private IBlockingOperation LatestOperation
        {
            get { return operations.LastOrDefault(op => op.BusyLevel != OperationBusyLevel.NonBlocking); }
        }

        public void WatchOperation(IBlockingOperation operation)
        {
            if (!operations.Contains(operation))
            {
                operations.Add(operation);
                OnOperationsChanged();
            }
        }

        public void OperationComplete(IBlockingOperation operation)
        {
            if (operations.Remove(operation))
            {
                OnOperationsChanged();
            }
        }

        public void OperationPercentCompletedChanged()
        {
            OnPropertyChanged("PercentComplete");
        }

        public void ModalDialogOpened(Window dialog)
        {
            modalDialogs.Add(dialog);
            OnPropertyChanged("IsModalDialogShowing");
        }

        /// <summary>
        /// The latest modal dialog has closed.
        /// </summary>
        public void ModalDialogClosed()
        {
            if (modalDialogs.Count > 0)
            {
                modalDialogs.RemoveAt(modalDialogs.Count - 1);
                OnPropertyChanged("IsModalDialogShowing");
            }
        }

        /// <summary>
        /// Brings the latest modal dialog to the front (a click on a window it blocks).
        /// </summary>
        public void ActivateLatestModalDialog()
        {
            if (modalDialogs.Count > 0)
            {
                ((Window)modalDialogs[modalDialogs.Count - 1]).Activate();
            }
        }

        private void OnOperationsChanged()
        {
            OnPropertyChanged("IsBlocking");
            OnPropertyChanged("BusyMessage");
            OnPropertyChanged("PercentComplete");
            OnPropertyChanged("IsIndeterminate");
        }
    }
}
