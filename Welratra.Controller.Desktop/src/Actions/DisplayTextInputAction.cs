/*
 * Shows a modal dialog with a single text field and reports the result back through the action's
 * property bag and its Completed callback.
 */
using System.Windows;
using Welratra.Controller.Desktop.SCLib;
using Welratra.Controller.Desktop.Utilities;
using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.Actions
{
    public class DisplayTextInputAction: DisplayWindowAction
    {
        public string Title { get; set; }
        public string Instructions { get; set; }
        public string InitialText { get; set; }
        public SCIStringInput InputValidator { get; set; }
        
        public override void ShowIfLaunchedFromThisWindow(Window launchingWindow)
        {
            // Windows that did not launch this action return at once without building a dialog.
            if (!IsLaunchingWindow(launchingWindow))
                return;
            
            // The validator is wrapped only when one is supplied.
            var window = new TextInputDialogWindow(
                Title,
                Instructions,
                InitialText,
                InputValidator != null ? new StringInputWrapper(InputValidator) : null);
            
            window.FocusOnTextbox();
            
            // A refused dialog is closed without being shown, and its null DialogResult is then
            // treated as a cancel.
            if (Main.Commands.ShowDialog.CanExecute(window, launchingWindow))
            {
                Main.Commands.ShowDialog.Execute(window, launchingWindow);
            }
            else
            {
                window.Close();
            }
            
            var cancelled = window.DialogResult;
            
            // Any result other than true marks the menu as cancelled.
            if (PropertyBag != null && (cancelled == null || !cancelled.Value))
            {
                PropertyBag.setBoolProp(sclib.SCACTN_BOOLPROP_MENU_CANCEL, true);
            }
            
            if (Completed != null)
                Completed();
        }
    }
}
