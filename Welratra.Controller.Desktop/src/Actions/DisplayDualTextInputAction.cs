/*
 * Shows a modal dialog with two labelled text fields and reports the result back through the
 * action's property bag and its Completed callback.
 */
using System.Windows;
using Welratra.Controller.Desktop.SCLib;
using Welratra.Controller.Desktop.Utilities;
using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.Actions
{
    public class DisplayDualTextInputAction: DisplayWindowAction
    {
        public string Title { get; set; }
        public string Instructions { get; set; }
        
        public string Label1 { get; set; }
        public string InitialText1 { get; set; }
        public SCIStringInput InputValidator1 { get; set; }
        
        public string Label2 { get; set; }
        public string InitialText2 { get; set; }
        public SCIStringInput InputValidator2 { get; set; }
        
        public override void ShowIfLaunchedFromThisWindow(Window launchingWindow)
        {
            // Each open window is offered the action, and only the window that launched it builds
            // the dialog.
            if (!IsLaunchingWindow(launchingWindow))
                return;
            
            // A validator is wrapped only when one is supplied; a null validator is passed as
            // null.
            var window = new DualTextInputDialogWindow(
                Title,
                Instructions,
                Label1,
                InitialText1,
                InputValidator1 != null ? new StringInputWrapper(InputValidator1) : null,
                Label2,
                InitialText2,
                InputValidator2 != null ? new StringInputWrapper(InputValidator2) : null);
            
            window.FocusOnTextbox();
            
            // If the dialog command refuses the window, the window is closed unseen and its
            // DialogResult stays null, so the flow below treats it as cancelled.
            if (Main.Commands.ShowDialog.CanExecute(window, launchingWindow))
            {
                Main.Commands.ShowDialog.Execute(window, launchingWindow);
            }
            else
            {
                window.Close();
            }
            
            var cancelled = window.DialogResult;
            
            // Only a DialogResult of true counts as accepted; null or false sets the menu-cancel
            // flag.
            if (PropertyBag != null && (cancelled == null || !cancelled.Value))
            {
                PropertyBag.setBoolProp(sclib.SCACTN_BOOLPROP_MENU_CANCEL, true);
            }
            
            // Completed is signalled whether the dialog was accepted, cancelled or never shown.
            if (Completed != null)
                Completed();
        }
    }
}
