/*
 * Maps each library request for an action onto one of the program's action classes and copies the
 * call's arguments into that action's properties; nothing is performed here. Some arguments are
 * dropped on the way: the text pane metadata and the backup URI. Custom controls that the switch
 * does not handle fall back to the base factory.
 */
using System;
using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.Actions
{
    /// <summary>
    /// Creates the program's actions when the library asks for something to be shown or run
    /// (SCILibrary.setActionFactory). What it does not create, the library's own factory does.
    /// </summary>
    public class ActionFactory : SCIActionFactorySwigBase
    {
        public override SCIAction createRunAsyncIOOperationAction(SCIOp pSCOp)
        {
            // The operation is stored on the action, not started.
            return new RunAsyncIOOperationAction { Operation = pSCOp };
        }

        public override SCIAction createDisplayMessagePopupAction(string sMessage, int lTimeoutInMilliseconds)
        {
            // The library's timeout in milliseconds becomes a TimeSpan; for example, 5000 becomes
            // 5 seconds.
            return new DisplayMessagePopupAction { Message = sMessage, Timeout = TimeSpan.FromMilliseconds(lTimeoutInMilliseconds) };
        }

        /// <summary>
        /// A message popup shown as an error.
        /// </summary>
        public SCIAction createDisplayMessagePopupActionWithError(string sMessage, int lTimeoutInMilliseconds)
        {
            // Overrides nothing, so only code holding an ActionFactory reaches it. It differs from
            // the method above only in setting IsError.
            return new DisplayMessagePopupAction { Message = sMessage, Timeout = TimeSpan.FromMilliseconds(lTimeoutInMilliseconds), IsError = true };
        }

        public override SCIAction createPushSCUriAction(string sSCUriToPush, string sTitle, bool bClearStack)
        {
            return new PushSCUriAction { SCUriToPush = sSCUriToPush, Title = sTitle, ClearStack = bClearStack };
        }

        public override SCIAction createDisplayBrowseStackAction(SCIBrowseStackManager pBrowseStack)
        {
            return new DisplayBrowseStackAction { BrowseStack = pBrowseStack };
        }

        public override SCIAction createSummonNewWizAction(SCINewWizController pController)
        {
            return new SummonNewWizAction { Controller = pController };
        }

        public override SCIAction createDisplayWizardAction(SCIWizard pWizard)
        {
            // RunWizardAction serves two requests: here it carries a wizard object, while
            // createRunWizardAction gives it only a wizard type.
            return new RunWizardAction { Wizard = pWizard };
        }

        public override SCIAction createDisplayTextInputAction(string sTitle, string sInstructions, string sInitialText, SCIStringInput pValidator)
        {
            return new DisplayTextInputAction { Title = sTitle, Instructions = sInstructions, InitialText = sInitialText, InputValidator = pValidator };
        }

        public override SCIAction createDisplayDualTextInputAction(string sTitle, string sInstructions, string sTitleOne, string sInitialTextOne, SCIStringInput pValidatorOne, string sTitleTwo, string sInitialTextTwo, SCIStringInput pValidatorTwo)
        {
            // The One and Two parameters become the numbered 1 and 2 properties, and each field
            // keeps its own validator.
            return new DisplayDualTextInputAction
            {
                Title = sTitle,
                Instructions = sInstructions,
                Label1 = sTitleOne,
                InitialText1 = sInitialTextOne,
                InputValidator1 = pValidatorOne,
                Label2 = sTitleTwo,
                InitialText2 = sInitialTextTwo,
                InputValidator2 = pValidatorTwo
            };
        }

        public override SCIAction createDisplayTextPaneAction(string sTitle, string sText, SCIInfoViewTextPaneMetadata pMetadata)
        {
            // pMetadata is not passed on; the pane gets only its title and text.
            return new DisplayTextPaneAction { Title = sTitle, Content = sText };
        }

        public override SCIAction createDisplayCustomControlAction(SCDisplayCustomControlActionType type)
        {
            switch (type)
            {
                // Four control types have program actions: the about, room settings, reset and
                // dealer mode controls, each mapped to one class.
                case SCDisplayCustomControlActionType.SCACTN_CUSTOMCTL_ABOUTSONOS:
                    return new AboutWelratraAction();
                case SCDisplayCustomControlActionType.SCACTN_CUSTOMCTL_ROOMSETTINGS:
                    return new RoomSettingsAction();
                case SCDisplayCustomControlActionType.SCACTN_CUSTOMCTL_RESETCONTROLLER:
                    return new ResetControllerAction();
                case SCDisplayCustomControlActionType.SCACTN_CUSTOMCTL_DEALERMODE:
                    return new ToggleDealerLockAction();
            }
            // Any other control type is created by the base class.
            return base.createDisplayCustomControlAction(type);
        }

        public override SCIAction createPopBrowseAction(int lNumPagesToPop)
        {
            // The page count is passed through unchanged.
            return new PopBrowseStackAction { NumberOfPagesToPop = lNumPagesToPop };
        }

        public override SCIAction createOpenURIAction(string uri, string backupUri)
        {
            // Only the first URI is kept; backupUri is not passed to LaunchUriAction.
            return new LaunchUriAction { Uri = uri };
        }

        public override SCIAction createRunWizardAction(SCRunWizardActionType type)
        {
            return new RunWizardAction { WizardType = type };
        }
    }
}
