using System;

namespace Welratra.Controller.Desktop.Actions
{
    /// <summary>
    /// Carries an action the library asked the program to perform to the window that shows it.
    /// </summary>
    public class ActionEventArgs<T> : EventArgs
    {
        public ActionEventArgs(T action)
        {
            Action = action;
        }

        public T Action { get; private set; }
    }
}
