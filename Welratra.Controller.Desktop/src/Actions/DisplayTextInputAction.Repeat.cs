using System;
using System.Windows;
using Welratra.SCLib.Interop;
using static Welratra.Controller.Desktop.Main.Commands;
using Welratra.Controller.Desktop.SCLib;
using Welratra.Controller.Desktop.Utilities;

namespace Welratra.Controller.Desktop.Actions
{
    /// <summary>
    /// Displays a text input dialog using optional Welratra Controller SDK interfaces for context validation
    /// </summary>
    public class DisplayTextInputAction : DisplayWindowAction
    {
        /// <summary>
        /// Dialog box Title
        /// </summary>
        public string Title { get; set; }
        /// <summary>
        /// Instructions to type in the open text boxes
        /// </summary>
        public string Instructions { get; set; }
        /// <summary>
        /// Pre-filled string to put into the text box
        /// </summary>
        public string InitialText { get; set; }
        /// <summary>
        /// String validator for the candidate text box
        /// </summary>
        public SCIStringInput InputValidator { get; set; }
        /// <summary>
        /// Show Dialog if executing from said window
        /// After showing dialog call Completed()
        /// </summary>
        /// <param name="launchingWindow">Window executing this action</param>
        public override void ShowIfLaunchedFromThisWindow(Window launchingWindow)
        {
            // Only the launching window shows the dialog; any other window returns without firing
            // Completed.
            if (IsLaunchingWindow(launchingWindow))
            {
                TextInputDialogWindow dialog = new TextInputDialogWindow(Title, Instructions, InitialText,
                                                                         InputValidator != null ? new StringInputWrapper(InputValidator) : null);

                // Set the focus to the candidate text box, and on show select the text
                // (gives intuitive experience best for making edits)
                dialog.FocusOnTextbox();

                // If the dialog cannot be shown it is closed unshown, leaving DialogResult unset,
                // which counts as cancelled below.
                if (Welratra.Controller.Desktop.Main.Commands.ShowDialog.CanExecute(dialog, launchingWindow))
                {
                    Welratra.Controller.Desktop.Main.Commands.ShowDialog.Execute(dialog, launchingWindow);
                }
                else
                {
                    dialog.Close();
                }
                // Read once the modal call or Close has returned, so it is the final outcome.
                bool? result = dialog.DialogResult;
                
                if (PropertyBag != null)
                {
                    // Null or false both mean cancel; only an explicit true is accepted.
                    if (!(result != null && (bool)result))
                    {
                        PropertyBag.setBoolProp(sclib.SCACTN_BOOLPROP_MENU_CANCEL, true);
                    }
                }
                // SC-SDK UI Controller Completed
                if ( Completed != null )
                {
                    // Fired after the cancel flag is written, so listeners see the outcome.
                    Completed();
                }
            }
        }
    }
}
