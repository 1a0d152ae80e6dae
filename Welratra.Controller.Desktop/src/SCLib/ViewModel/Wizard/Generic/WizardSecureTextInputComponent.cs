/*
 * Binds a masked text entry in a wizard to an SCIStringInput object that owns the text and its
 * validation. Text assigned to SecureInputText is pushed into that object, and its validity and
 * validation message are read back. IsValid and Message follow from it, and Message in turn sets
 * the message visibility and text colour. Attaching a new SCIStringInput pulls that object's
 * current text and validity into the view model instead. The remaining properties are display
 * settings for the placeholder, the password reveal and the tab order, which only store a value
 * and raise change notifications.
 */
using Welratra.SCLib.Interop;
using System.Windows;
using System.Windows.Media;

namespace Welratra.Controller.Desktop.SCLib.ViewModel.Wizard.Generic
{
    public class WizardSecureTextInputComponent : WizardComponentWithValidation
    {
        /// <summary>
        /// Local copy of the text, kept in step with the SCIStringInput by the SciInput and
        /// SecureInputText setters.
        /// </summary>
        private string secureInputText;
        private int passwordTabIndex = int.MaxValue;
        private SCIStringInput sciInput;
        private string showPasswordTextLabel = "";
        private bool showPasswordText;
        private Visibility showPasswordVisibility = Visibility.Collapsed;
        private string placeholder;
        private string message;
        private Visibility showMessageVisibility = Visibility.Collapsed;
        private Brush textColorBrush;

        public SCIStringInput SciInput
        {
            get
            {
                return sciInput;
            }

            // Replacing the input object copies its text and validity into this view model and
            // notifies SecureInputText so the bound field shows the new text; Message is not
            // refreshed here, so an earlier validation message stays until the text next changes.
            set
            {
                if (value != sciInput)
                {
                    this.sciInput = value;
                    secureInputText = sciInput.getString();
                    IsValid = sciInput.isValid();
                    OnPropertyChanged("SecureInputText");
                }
            }
        }

        public int PasswordTabIndex
        {
            get
            {
                return this.passwordTabIndex;
            }
            set
            {
                // Assigns and notifies on every set, even when the value is unchanged.
                this.passwordTabIndex = value;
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
                    this.secureInputText = value;
                    // The text is written to SciInput before IsValid and Message are read from it,
                    // so both reflect the text just entered; with no SciInput attached, only the
                    // local text changes.
                    if (SciInput != null)
                        SciInput.setString(this.secureInputText);
                    OnPropertyChanged("SecureInputText");
                    if(SciInput != null)
                    {
                        IsValid = SciInput.isValid();
                        Message = SciInput.getValidationMessage();
                    }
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
            get
            {
                return showPasswordTextLabel;
            }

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
            get
            {
                return showPasswordVisibility;
            }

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
            get
            {
                return placeholder;
            }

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
        /// Plain auto-property: unlike the others it raises no change notification, so a value
        /// assigned after binding is not pushed to the view.
        /// </summary>
        public int MaxCharacters
        {
            get;
            set;
        }

        public Visibility ShowMessageVisibility
        {
            get
            {
                return showMessageVisibility;
            }

            set
            {
                if(showMessageVisibility != value)
                {
                    showMessageVisibility = value;
                    OnPropertyChanged("ShowMessageVisibility");
                }
            }
        }

        public string Message
        {
            get
            {
                return message;
            }

            set
            {
                if (message != value)
                {
                    // An empty message collapses the message area and any non-empty one makes it
                    // visible.
                    if (value.Length > 0)
                    {
                        ShowMessageVisibility = Visibility.Visible;
                    }
                    else
                    {
                        ShowMessageVisibility = Visibility.Collapsed;
                    }
                    // The colour comes from SciInput's current validation status, not from the
                    // message text: error and invalid share one colour, warning and valid each
                    // have their own, and any other status keeps black.
                    System.Windows.Media.Color color = System.Windows.Media.Colors.Black;
                    switch (SciInput.getValidationStatus())
                    {
                        case SCIStringInput.InputValidationStatus.VALIDATION_ERROR:
                        case SCIStringInput.InputValidationStatus.VALIDATION_INVALID:
                            color = System.Windows.Media.Color.FromRgb(0xD0, 0x02, 0x1B);
                            break;
                        case SCIStringInput.InputValidationStatus.VALIDATION_WARNING:
                            color = System.Windows.Media.Color.FromRgb(0xFF, 0x96, 0x1B);
                            break;
                        case SCIStringInput.InputValidationStatus.VALIDATION_VALID:
                            color = System.Windows.Media.Color.FromRgb(0x6B, 0xBC, 0x12);
                            break;
                    }
                    // The brush is replaced before the message is stored and notified, so a view
                    // reacting to Message already sees the matching colour.
                    this.TextColorBrush = new SolidColorBrush(color);
                    this.message = value;
                    OnPropertyChanged("Message");
                }
            }
        }

        public Brush TextColorBrush
        {
            get
            {
                return textColorBrush;
            }

            set
            {
                if (textColorBrush != value)
                {
                    textColorBrush = value;
                    OnPropertyChanged("TextColorBrush");
                }
            }
        }
    }
}
