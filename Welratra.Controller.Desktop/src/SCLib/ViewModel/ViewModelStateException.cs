using System;

namespace Welratra.Controller.Desktop.SCLib.ViewModel
{
    /// <summary>
    /// Thrown when a view model is asked to do something its present state does not allow.
    /// </summary>
    public class ViewModelStateException : InvalidOperationException
    {
        public ViewModelStateException()
        {
        }

        public ViewModelStateException(string message)
            : base(message)
        {
        }
    }
}
