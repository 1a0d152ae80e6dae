using System;
using System.Linq;
using Welratra.SCLib.Interop;
using Welratra.Controller.Desktop.SCLib.ViewModel.SettingsMenu;
using Welratra.Controller.Desktop.SCLib.Record.SettingsMenu;

namespace Welratra.Controller.Desktop.SCLib.ViewModel.Wizard
{
    /// <summary>
    /// String input that edits the music library's share path directly on the wizard.
    /// </summary>
    internal class LocalPathInput : SCIStringInputSwigBase
    {
        private MusicLibrarySetupSubWizard libraryWizard;
        /// <summary>
        /// Initializes a new instance of the <see cref="LocalPathInput"/> class.
        /// </summary>
        /// <param name="wizard">The wizard.</param>
        public LocalPathInput(MusicLibrarySetupSubWizard wizard)
        {
            libraryWizard = wizard;
        }

        /// <summary>
        /// Gets the interface ID.
        /// </summary>
        /// <returns></returns>
        public override string getInterfaceID()
        {
            return global::Welratra.SCLib.Interop.sclib.SCISTRINGINPUT_INTERFACE;
        }

        /// <summary>
        /// Gets the string.
        /// </summary>
        /// <returns></returns>
        public override string getString()
        {
            // Reads straight from the wizard, so edits made elsewhere show up here without
            // caching.
            return libraryWizard.SharePath;
        }

        /// <summary>
        /// Sets the string.
        /// </summary>
        /// <param name="value">The value.</param>
        public override void setString(string value)
        {
            libraryWizard.SharePath = value;
        }

        /// <summary>
        /// Gets the max num chars.
        /// </summary>
        /// <returns></returns>
        public override int getMaxNumChars()
        {
            return 256;
        }

        /// <summary>
        /// Gets the recommended input method type.
        /// </summary>
        /// <returns></returns>
        public override SCIStringInputBase.InputMethodType getRecommendedInputMethodType()
        {
            return SCIStringInputBase.InputMethodType.INPUT_METHOD_RCI1;
        }

        /// <summary>
        /// Determines whether this instance is locked.
        /// </summary>
        /// <returns>
        /// 	<c>true</c> if this instance is locked; otherwise, <c>false</c>.
        /// </returns>
        public override bool isLocked()
        {
            return false;
        }

        /// <summary>
        /// Determines whether this instance is valid.
        /// </summary>
        /// <returns>
        /// 	<c>true</c> if this instance is valid; otherwise, <c>false</c>.
        /// </returns>
        public override bool isValid()
        {
            return libraryWizard.IsPathValid;
        }

        /// <summary>
        /// Determines whether the specified value is valid.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>
        /// 	<c>true</c> if the specified value is valid; otherwise, <c>false</c>.
        /// </returns>
        public override bool isValid(string value)
        {
            // Validation works by assigning the candidate to the wizard, reading IsPathValid and
            // putting the old path back. Anything that runs when SharePath is set runs twice per
            // check.
            string oldValue = libraryWizard.SharePath;
            libraryWizard.SharePath = value;
            bool isValidPath = libraryWizard.IsPathValid;
            libraryWizard.SharePath = oldValue;
            return isValidPath;
        }

        /// <summary>
        /// Gets the validation status.
        /// </summary>
        /// <returns></returns>
        public override SCIStringInput.InputValidationStatus getValidationStatus()
        {
            // Invalid paths are reported as an inline message, but getValidationMessage returns an
            // empty string, so the text shown is left to the caller.
            return this.isValid() ? SCIStringInput.InputValidationStatus.STRING_VALIDATION_OK : SCIStringInput.InputValidationStatus.STRING_VALIDATION_INLINE_MESSAGE;
        }

        /// <summary>
        /// Gets the validation message.
        /// </summary>
        /// <returns></returns>
        public override string getValidationMessage()
        {
            return "";
        }
    }

    /// <summary>
    /// String input for the network name of the share. The typed text is kept locally and passed to
    /// the wizard only when it is valid.
    /// </summary>
    internal class ShareNameInput : SCIStringInputSwigBase
    {
        private MusicLibrarySetupSubWizard libraryWizard;
        /// <summary>
        /// Starts empty, not from the wizard, so getString returns "" until something is typed.
        /// </summary>
        private string newNetName = "";
        /// <summary>
        /// Initializes a new instance of the <see cref="ShareNameInput"/> class.
        /// </summary>
        /// <param name="wizard">The wizard.</param>
        public ShareNameInput(MusicLibrarySetupSubWizard wizard)
        {
            libraryWizard = wizard;
        }

        /// <summary>
        /// Gets the interface ID.
        /// </summary>
        /// <returns></returns>
        public override string getInterfaceID()
        {
            return global::Welratra.SCLib.Interop.sclib.SCISTRINGINPUT_INTERFACE;
        }

        /// <summary>
        /// Gets the string.
        /// </summary>
        /// <returns></returns>
        public override string getString()
        {
            return newNetName; 
        }

        /// <summary>
        /// Sets the string.
        /// </summary>
        /// <param name="value">The value.</param>
        public override void setString(string value)
        {
            if (newNetName != value)
            {
                // The local text is always updated, valid or not, so the user keeps what they
                // typed while the wizard keeps the last valid name.
                newNetName = value;
                if (isValid(newNetName))
                {
                    // A name that is empty, whitespace, already in use or has a forbidden
                    // character never reaches the wizard.
                    libraryWizard.ShareNetName = value;
                }
            }
        }

        /// <summary>
        /// Gets the max num chars.
        /// </summary>
        /// <returns></returns>
        public override int getMaxNumChars()
        {
            return 256;
        }

        /// <summary>
        /// Gets the recommended input method type.
        /// </summary>
        /// <returns></returns>
        public override SCIStringInputBase.InputMethodType getRecommendedInputMethodType()
        {
            return SCIStringInputBase.InputMethodType.INPUT_METHOD_RCI1;
        }

        /// <summary>
        /// Determines whether this instance is locked.
        /// </summary>
        /// <returns>
        /// 	<c>true</c> if this instance is locked; otherwise, <c>false</c>.
        /// </returns>
        public override bool isLocked()
        {
            return false;
        }

        /// <summary>
        /// Determines whether this instance is valid.
        /// </summary>
        /// <returns>
        /// 	<c>true</c> if this instance is valid; otherwise, <c>false</c>.
        /// </returns>
        public override bool isValid()
        {
            return isValid(getString());
        }

        /// <summary>
        /// Determines whether the specified value is valid.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>
        /// 	<c>true</c> if the specified value is valid; otherwise, <c>false</c>.
        /// </returns>
        public override bool isValid(string value)
        {
            // Checks are in order: empty or whitespace, then a clash with an existing share name
            // via the wizard, then forbidden characters. Null is stopped by the first check before
            // s.Contains could throw.
            return (!String.IsNullOrWhiteSpace(value) && !libraryWizard.IsShareNetNameCollision(value) && !StringContainsInvalidChars(value));
        }

        /// <summary>
        /// Gets the validation status.
        /// </summary>
        /// <returns></returns>
        public override SCIStringInput.InputValidationStatus getValidationStatus()
        {
            // Always reports OK; validity is only checked in setString and isValid.
            return SCIStringInput.InputValidationStatus.STRING_VALIDATION_OK;
        }

        /// <summary>
        /// Gets the validation message.
        /// </summary>
        /// <returns></returns>
        public override string getValidationMessage()
        {
            return "";
        }

        /// <summary> returns true if the string contains any characters that aren't valid in path names /// </summary>
        /// <param name="s"> the string to check </param>
        /// <returns>returns true if the string contains any characters that aren't valid in path names / </returns>
        private bool StringContainsInvalidChars(string s)
        {
            // check for invalid characters in pathname
            char[] invalidChars = { '\\', '/', ':', '*', '?', '"', '<', '>', '|' };
            foreach (char c in invalidChars)
            {
                if (s.Contains(c.ToString()))
                    return true;
            }
            return false;
        }
    }

    /// <summary>
    /// String input for the user name used to reach the share; any value, including empty, is
    /// accepted and stored on the wizard.
    /// </summary>
    internal class ShareUserNameInput : SCIStringInputSwigBase
    {
        private MusicLibrarySetupSubWizard libraryWizard;
        /// <summary>
        /// Initializes a new instance of the <see cref="ShareUserNameInput"/> class.
        /// </summary>
        /// <param name="wizard">The wizard.</param>
        public ShareUserNameInput(MusicLibrarySetupSubWizard wizard)
        {
            libraryWizard = wizard;
        }

        /// <summary>
        /// Gets the interface ID.
        /// </summary>
        /// <returns></returns>
        public override string getInterfaceID()
        {
            return global::Welratra.SCLib.Interop.sclib.SCISTRINGINPUT_INTERFACE;
        }

        /// <summary>
        /// Gets the string.
        /// </summary>
        /// <returns></returns>
        public override string getString()
        {
            return libraryWizard.ShareUserName;
        }

        /// <summary>
        /// Sets the string.
        /// </summary>
        /// <param name="value">The value.</param>
        public override void setString(string value)
        {
            libraryWizard.ShareUserName = value;
        }

        /// <summary>
        /// Gets the max num chars.
        /// </summary>
        /// <returns></returns>
        public override int getMaxNumChars()
        {
            return 256;
        }

        /// <summary>
        /// Gets the recommended input method type.
        /// </summary>
        /// <returns></returns>
        public override SCIStringInputBase.InputMethodType getRecommendedInputMethodType()
        {
            return SCIStringInputBase.InputMethodType.INPUT_METHOD_RCI1;
        }

        /// <summary>
        /// Determines whether this instance is locked.
        /// </summary>
        /// <returns>
        /// 	<c>true</c> if this instance is locked; otherwise, <c>false</c>.
        /// </returns>
        public override bool isLocked()
        {
            return false;
        }

        /// <summary>
        /// Determines whether this instance is valid.
        /// </summary>
        /// <returns>
        /// 	<c>true</c> if this instance is valid; otherwise, <c>false</c>.
        /// </returns>
        public override bool isValid()
        {
            return true;
        }

        /// <summary>
        /// Determines whether the specified value is valid.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>
        /// 	<c>true</c> if the specified value is valid; otherwise, <c>false</c>.
        /// </returns>
        public override bool isValid(string value)
        {
            // No checks, so an empty user name is accepted.
            return true;
        }

        /// <summary>
        /// Gets the validation status.
        /// </summary>
        /// <returns></returns>
        public override SCIStringInput.InputValidationStatus getValidationStatus()
        {
            return SCIStringInput.InputValidationStatus.STRING_VALIDATION_OK;
        }

        /// <summary>
        /// Gets the validation message.
        /// </summary>
        /// <returns></returns>
        public override string getValidationMessage()
        {
            return "";
        }
    }

    /// <summary>
    /// String input for the share password; every value is accepted and stored on the wizard.
    /// </summary>
    internal class SharePasswordInput : SCIStringInputSwigBase
    {
        private MusicLibrarySetupSubWizard libraryWizard;
        /// <summary>
        /// Initializes a new instance of the <see cref="SharePasswordInput"/> class.
        /// </summary>
        /// <param name="wizard">The wizard.</param>
        public SharePasswordInput(MusicLibrarySetupSubWizard wizard)
        {
            libraryWizard = wizard;
        }

        /// <summary>
        /// Gets the interface ID.
        /// </summary>
        /// <returns></returns>
        public override string getInterfaceID()
        {
            return global::Welratra.SCLib.Interop.sclib.SCISTRINGINPUT_INTERFACE;
        }

        /// <summary>
        /// Gets the string.
        /// </summary>
        /// <returns></returns>
        public override string getString()
        {
            return libraryWizard.SharePassword;
        }

        /// <summary>
        /// Sets the string.
        /// </summary>
        /// <param name="value">The value.</param>
        public override void setString(string value)
        {
            libraryWizard.SharePassword = value;
        }

        /// <summary>
        /// Gets the max num chars.
        /// </summary>
        /// <returns></returns>
        public override int getMaxNumChars()
        {
            return 256;
        }

        /// <summary>
        /// Gets the recommended input method type.
        /// </summary>
        /// <returns></returns>
        public override SCIStringInputBase.InputMethodType getRecommendedInputMethodType()
        {
            // Asks for the secure-string input method, unlike the other inputs, which use RCI1.
            return SCIStringInputBase.InputMethodType.INPUT_METHOD_RCI_SEC_STRING;
        }

        /// <summary>
        /// Determines whether this instance is locked.
        /// </summary>
        /// <returns>
        /// 	<c>true</c> if this instance is locked; otherwise, <c>false</c>.
        /// </returns>
        public override bool isLocked()
        {
            return false;
        }

        /// <summary>
        /// Determines whether this instance is valid.
        /// </summary>
        /// <returns>
        /// 	<c>true</c> if this instance is valid; otherwise, <c>false</c>.
        /// </returns>
        public override bool isValid()
        {
            return true;
        }

        /// <summary>
        /// Determines whether the specified value is valid.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>
        /// 	<c>true</c> if the specified value is valid; otherwise, <c>false</c>.
        /// </returns>
        public override bool isValid(string value)
        {
            // No checks, so an empty password is accepted.
            return true;
        }

        /// <summary>
        /// Gets the validation status.
        /// </summary>
        /// <returns></returns>
        public override SCIStringInput.InputValidationStatus getValidationStatus()
        {
            return SCIStringInput.InputValidationStatus.STRING_VALIDATION_OK;
        }

        /// <summary>
        /// Gets the validation message.
        /// </summary>
        /// <returns></returns>
        public override string getValidationMessage()
        {
            return "";
        }
    }
}
