/*
 * Backs a secret text field on a wizard page. Each new text is pushed into the attached
 * SCIStringInput, and validity is then read back from that input. The class also holds the
 * show-text toggle state, its label and visibility, a placeholder, a tab index and a character
 * limit for the view.
 */
using System.Windows;
using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.SCLib.ViewModel.Wizard.Generic
{
    public class WizardSecureTextInputComponent : WizardComponentWithValidation
    {
        /// <summary>
        /// Starts at int.MaxValue. Its setter notifies on every assignment, even when the value is
        /// unchanged.
        /// </summary>
        private int passwordTabIndex = int.MaxValue;
        private string secureInputText;
        private string showPasswordTextLabel = "";
        private bool showPasswordText;
        /// <summary>
        /// The show-password control is collapsed until a caller makes it visible.
        /// </summary>
        private Visibility showPasswordVisibility = Visibility.Collapsed;
        private string placeholder;

        /// <summary>
        /// This must be set before SecureInputText changes, because that setter calls it without a
        /// null check.
        /// </summary>
        public SCIStringInput SciInput { get; set; }

        public int PasswordTabIndex
        {
            get
            {
                return passwordTabIndex;
            }
            set
            {
                passwordTabIndex = value;
                OnPropertyChanged("PasswordTabIndex");
            }
        }

        public string SecureInputText
        {
            get
            {
                return secureInputText;
            }
            set
            {
                if (secureInputText != value)
                {
                    // Order matters: store the text, hand it to the input, announce it, then take
                    // IsValid from the input. This way validity reflects the string just set.
                    secureInputText = value;
                    SciInput.setString(secureInputText);
                    OnPropertyChanged("SecureInputText");
                    IsValid = SciInput.isValid();
                }
            }
        }
        public bool ShowPasswordText
        {
            get
            {
                return showPasswordText;
            }
            set
            {
                if (showPasswordText != value)
                {
                    showPasswordText = value;
                    OnPropertyChanged("ShowPasswordText");
                }
            }
        }

        public string ShowPasswordTextLabel
        {
            get { return showPasswordTextLabel; }
            set
            {
                if (showPasswordTextLabel != value)
                {
                    showPasswordTextLabel = value;
                    OnPropertyChanged("ShowPasswordTextLabel");
                }
            }
        }

        public Visibility ShowPasswordVisibility
        {
            get { return showPasswordVisibility; }
            set
            {
                if (showPasswordVisibility != value)
                {
                    showPasswordVisibility = value;
                    OnPropertyChanged("ShowPasswordVisibility");
                }
            }
        }

        public string Placeholder
        {
            get { return placeholder; }
            set
            {
                if (placeholder != value)
                {
                    placeholder = value;
                    OnPropertyChanged("Placeholder");
                }
            }
        }

        /// <summary>
        /// Raises no change notification, so a bound view sees only the value present when the
        /// binding reads it.
        /// </summary>
        public int MaxCharacters { get; set; }
    }
}
