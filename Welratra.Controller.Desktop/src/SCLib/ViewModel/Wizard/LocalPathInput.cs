/*
 * Gives the SCLib string-input interface access to the share path of a music library setup
 * sub-wizard. Reads and writes go straight through to the wizard's SharePath, and validity comes
 * from its IsPathValid. Input is limited to 256 characters and recommends the shares input method.
 */
using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.SCLib.ViewModel.Wizard
{
    class LocalPathInput : SCIStringInputSwigBase
    {
        MusicLibrarySetupSubWizard libraryWizard;

        public LocalPathInput(MusicLibrarySetupSubWizard wizard)
        {
            this.libraryWizard = wizard;
        }

        public override string getInterfaceID()
        {
            return sclib.SCISTRINGINPUT_INTERFACE;
        }

        public override string getString()
        {
            return this.libraryWizard.SharePath;
        }

        public override void setString(string value)
        {
            this.libraryWizard.SharePath = value;
        }

        public override int getMaxNumChars()
        {
            return 256;
        }

        public override SCIStringInputBase.InputMethodType getRecommendedInputMethodType()
        {
            return SCIStringInputBase.InputMethodType.INPUTMETHOD_TYPE_SHARES;
        }

        public override bool isLocked()
        {
            return false;
        }

        public override bool isValid()
        {
            return this.libraryWizard.IsPathValid;
        }

        /// <summary>
        /// Tests a candidate without keeping it: the candidate is assigned, IsPathValid is read,
        /// and the previous path is restored, so this check uses the same wizard validation as
        /// isValid().
        /// </summary>
        public override bool isValid(string value)
        {
            string currentValue = this.libraryWizard.SharePath;
            this.libraryWizard.SharePath = value;
            bool isValid = this.libraryWizard.IsPathValid;
            this.libraryWizard.SharePath = currentValue;
            return isValid;
        }

        public override SCIStringInput.InputValidationStatus getValidationStatus()
        {
            // Only two statuses are produced, valid or invalid, both taken from isValid() on the
            // current path.
            if (!isValid())
                return SCIStringInput.InputValidationStatus.VALIDATION_INVALID;
            else
                return SCIStringInput.InputValidationStatus.VALIDATION_VALID;
        }

        public override string getValidationMessage()
        {
            // No message is given for any status, valid or invalid.
            return "";
        }
    }
}
