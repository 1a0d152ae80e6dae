using System;
using System.Windows;
using static Welratra.Controller.Desktop.Main.Commands;
using Welratra.Controller.Desktop.SCLib;
using Welratra.Controller.Desktop.Utilities;
using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.Actions
{
    /// <summary>
    /// Displays a text input dialog using optional Welratra Controller SDK interfaces for context validation
    /// </summary>
    public class DisplayDualTextInputAction : DisplayWindowAction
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
        /// Label to the left of the first text box
        /// </summary>
        public string Label1 { get; set; }
        /// <summary>
        /// Pre-filled string to put into the first text box
        /// </summary>
        public string InitialText1 { get; set; }
        /// <summary>
        /// String validator for the first text box
        /// </summary>
        public SCIStringInput InputValidator1 { get; set; }
        /// <summary>
        /// Label to the left of the second text box
        /// </summary>
        public string Label2 { get; set; }
        /// <summary>
        /// Pre-filled string to put into the second text box
        /// </summary>
        public string InitialText2 { get; set; }
        /// <summary>
        /// String validator for the second text box
        /// </summary>
        public SCIStringInput InputValidator2 { get; set; }
        /// <summary>
        /// Show Dialog if executing from said window
        /// After showing dialog call Completed()
        /// </summary>
        /// <param name="launchingWindow">Window executing this action</param>
        public override void ShowIfLaunchedFromThisWindow(Window launchingWindow)
        {
            // Windows other than the launching one return here without showing anything, so
            // Completed is never fired for them and no cancel flag is set.
            if (IsLaunchingWindow(launchingWindow))
            {
                // Each validator is wrapped only when it is set; a null validator reaches the
                // dialog as null.
                DualTextInputDialogWindow dialog = new DualTextInputDialogWindow(Title, Instructions,
                                                                                 Label1, InitialText1,
                                                                                 InputValidator1 != null ? new StringInputWrapper(InputValidator1) : null,
                                                                                 Label2, InitialText2,
                                                                                 InputValidator2 != null ? new StringInputWrapper(InputValidator2) : null );

                // Set the focus to the candidate text box, and on show select the text
                // (gives intuitive experience best for making edits)
                dialog.FocusOnTextbox();

                // When ShowDialog cannot run, the dialog is closed without being shown, so
                // DialogResult is left unset and the action reports a cancel.
                if (Welratra.Controller.Desktop.Main.Commands.ShowDialog.CanExecute(dialog, launchingWindow))
                {
                    Welratra.Controller.Desktop.Main.Commands.ShowDialog.Execute(dialog, launchingWindow);
                }
                else
                {
                    dialog.Close();
                }
                // DialogResult is read only after the modal Execute call or Close has returned, so
                // it holds the user's final choice.
                bool? result = dialog.DialogResult;
                
                if (PropertyBag != null)
                {
                    // Both null and false count as cancelled; only an explicit true leaves the
                    // cancel flag unset.
                    if (!(result != null && (bool)result))
                    {
                        // The cancel flag is only ever set to true here and never cleared, so a
                        // bag flagged earlier stays flagged.
                        PropertyBag.setBoolProp(sclib.SCACTN_BOOLPROP_MENU_CANCEL, true);
                    }
                }
                // SC-SDK UI Controller Completed
                if ( Completed != null )
                {
                    // Completed fires after the cancel flag is written, so handlers can read the
                    // outcome from the property bag.
                    Completed();
                }
            }
        }
    }
}
