/*
 * Three string inputs that the engine reads and writes for a music share's network name, user name
 * and password, each tied to the MusicLibrarySetupSubWizard passed to it. The name input keeps
 * what was typed in its own field and passes it to the wizard's ShareNetName only once it passes
 * its checks, so a blank, colliding or badly formed name set here never reaches the wizard. The
 * user name and password inputs keep nothing of their own: each get and set goes straight to the
 * wizard's property, and they accept any value.
 */
namespace Welratra.Controller.Desktop.SCLib.ViewModel.Wizard
{
    internal class ShareNameInput : global::Welratra.SCLib.Interop.SCIStringInputSwigBase
    {
        /// <summary>
        /// Holds the text as last typed, valid or not. It starts empty, so isValid() is false until
        /// a name is set.
        /// </summary>
        private string newNetName = "";
        private MusicLibrarySetupSubWizard libraryWizard;

        public ShareNameInput(MusicLibrarySetupSubWizard wizard)
        {
            this.libraryWizard = wizard;
        }

        public override string getInterfaceID()
        {
            return Welratra.SCLib.Interop.sclib.SCISTRINGINPUT_INTERFACE;
        }

        public override string getString()
        {
            return this.newNetName;
        }

        public override void setString(string value)
        {
            // A value equal to the stored one is dropped without a new check, so the wizard is not
            // told again.
            if (this.newNetName != value) 
            {
                this.newNetName = value;
                // Invalid text is kept here, so getString returns it, while the wizard keeps the
                // last valid name it was given.
                if (isValid(this.newNetName))
                {
                    this.libraryWizard.ShareNetName = value;
                }
            }
        }

        public override int getMaxNumChars()
        {
            return 256;
        }

        public override global::Welratra.SCLib.Interop.SCIStringInputBase.InputMethodType 
            getRecommendedInputMethodType()
        {
            return global::Welratra.SCLib.Interop.SCIStringInputBase.InputMethodType.INPUTMETHOD_TYPE_ALPHANUMERIC;
        }

        public override bool isLocked()
        {
            return false;
        }

        public override bool isValid()
        {
            return isValid(this.getString());
        }

        public override bool isValid(string value)
        {
            // The order matters for null: IsNullOrWhiteSpace short-circuits the test before the
            // collision check and the character scan see the value. For example, "Music:2" is not
            // blank, but ':' is in the banned set, so it is rejected.
            return (!string.IsNullOrWhiteSpace(value) &&
                !this.libraryWizard.IsShareNetNameCollision(value) &&
                !this.StringContainsInvalidChars(value));
        }

        public override global::Welratra.SCLib.Interop.SCIStringInput.InputValidationStatus getValidationStatus()
        {
            return global::Welratra.SCLib.Interop.SCIStringInput.InputValidationStatus.VALIDATION_ERROR;
        }

        public override string getValidationMessage()
        {
            return "";
        }

        /// <summary>
        /// Determines whether the given string contains an invalid character
        /// that is not allowed in a share name.
        /// </summary>
        private bool StringContainsInvalidChars(string s)
        {
            // Tests each of the nine characters in turn with Contains and returns at the first one
            // found. An empty string finds none.
            var invalidChars = "\\/:*?\"<>|".ToCharArray();
            for (int i = 0; i < invalidChars.Length; ++i)
                if (s.Contains(invalidChars[i].ToString()))
                    return true;

            return false;
        }
    }

    internal class ShareUserNameInput : Welratra.SCLib.Interop.SCIStringInputSwigBase
    {
        private MusicLibrarySetupSubWizard libraryWizard;

        public ShareUserNameInput(MusicLibrarySetupSubWizard wizard)
        {
            this.libraryWizard = wizard;
        }

        public override string getInterfaceID()
        {
            return Welratra.SCLib.Interop.sclib.SCISTRINGINPUT_INTERFACE;
        }

        public override string getString()
        {
            // Reads the wizard's value on each call, so a change made there shows here at once.
            return this.libraryWizard.ShareUserName;
        }

        public override void setString(string value)
        {
            this.libraryWizard.ShareUserName = value;
        }

        public override int getMaxNumChars()
        {
            return 256;
        }

        public override global::Welratra.SCLib.Interop.SCIStringInputBase.InputMethodType
            getRecommendedInputMethodType()
        {
            return global::Welratra.SCLib.Interop.SCIStringInputBase.InputMethodType.INPUTMETHOD_TYPE_ALPHANUMERIC;
        }

        public override bool isLocked()
        {
            return false;
        }

        public override bool isValid()
        {
            return true;
        }

        public override bool isValid(string value)
        {
            // Any value passes here, null and empty included.
            return true;
        }

        public override global::Welratra.SCLib.Interop.SCIStringInput.InputValidationStatus getValidationStatus()
        {
            return global::Welratra.SCLib.Interop.SCIStringInput.InputValidationStatus.VALIDATION_ERROR;
        }

        public override string getValidationMessage()
        {
            return "";
        }
    }

    internal class SharePasswordInput : Welratra.SCLib.Interop.SCIStringInputSwigBase
    {
        MusicLibrarySetupSubWizard libraryWizard;

        public SharePasswordInput(MusicLibrarySetupSubWizard wizard)
        {
            this.libraryWizard = wizard;
        }

        public override string getInterfaceID()
        {
            return Welratra.SCLib.Interop.sclib.SCISTRINGINPUT_INTERFACE;
        }

        public override string getString()
        {
            return this.libraryWizard.SharePassword;
        }

        public override void setString(string value)
        {
            // Stored on the wizard as given, with no local copy.
            this.libraryWizard.SharePassword = value;
        }

        public override int getMaxNumChars()
        {
            return 256;
        }

        public override global::Welratra.SCLib.Interop.SCIStringInputBase.InputMethodType
            getRecommendedInputMethodType()
        {
            return global::Welratra.SCLib.Interop.SCIStringInputBase.InputMethodType.INPUTMETHOD_TYPE_PASSWORD;
        }

        public override bool isLocked()
        {
            return false;
        }

        public override bool isValid()
        {
            return true;
        }

        public override bool isValid(string value)
        {
            return true;
        }

        public override global::Welratra.SCLib.Interop.SCIStringInput.InputValidationStatus getValidationStatus()
        {
            return global::Welratra.SCLib.Interop.SCIStringInput.InputValidationStatus.VALIDATION_ERROR;
        }

        public override string getValidationMessage()
        {
            return "";
        }
    }
}
