/*
 * Backs the registration email page of the setup wizard. It mirrors the address into the wizard's
 * email input object, reads validity back from that input and from the wizard as a whole, and
 * passes the do-registration choice to the wizard. The remaining members are display strings and
 * opt-in check states that are only stored and announced through property change notifications.
 * The constructor needs the wizard and its email input before Email is first set, because that
 * setter writes through to both.
 */
using System;

namespace Welratra.Controller.Desktop.SCLib.ViewModel.Wizard
{
    using Welratra.SCLib.Interop;
    using Welratra.Controller.Desktop.SCLib;
    using Welratra.Controller.Desktop.Utilities;
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// Page item for the setup wizard email registration page.
    /// </summary>
    public class SetupWizardRegistrationEmailPageItem : SetupWizardPageItem
    {
        /// <summary>
        /// Wizard that owns the page's inputs; it is used for whole-page validity and for the
        /// registration choice.
        /// </summary>
        private SCISetupWizard wizard;
        /// <summary>
        /// Email input object obtained from the wizard; it holds the value the wizard validates.
        /// </summary>
        private SCIStringInput emailInput;
        private String emailLabel;
        private string email;
        private string emailOptInText;
        private string optInSoftwareCheckBoxText;
        private string optInProductCheckBoxText;
        private bool isEmailValid;
        private String registrationOptOutWarningText;
        private bool isSoftwareUpdateOptInChecked;
        private bool isProductUpdateOptInChecked;
        /// <summary>
        /// Defaults to true; this initial value is not sent to the wizard, only later changes are.
        /// </summary>
        private bool isDoRegistration = true;

        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors",                    
            Justification = "http://social.msdn.microsoft.com/Forums/en-US/codecontracts/thread/f5832d74-ff17-4ca0-b69c-d579e1f54506/")]
        public SetupWizardRegistrationEmailPageItem(SCISetupWizard wizard) : base()
        {
            this.wizard = wizard;
            // The input must be fetched before Email is set, since the Email setter writes to it.
            this.emailInput = wizard.getUserEmailAddressInput();
            string email = this.emailInput.getString();
            // Seeding through the property pushes the stored address back into the input and
            // computes IsEmailValid and IsValid. If the input returns null, the setter sees no
            // change and no validation runs.
            this.Email = email;
        }

        public String EmailLabel
        {
            get { return this.emailLabel; }
            set 
            {
                if (this.emailLabel != value)
                {
                    this.emailLabel = value;
                    OnPropertyChanged("EmailLabel");
                }
            }
        }

        public String Email
        {
            get
            {
                return this.email;
            }
            set
            {
                if (this.email != value)
                {
                    this.email = value;
                    // Order matters: the input gets the new text before isValid and areInputsValid
                    // are asked, so both results reflect this value rather than the previous one.
                    this.emailInput.setString(this.email);
                    IsEmailValid = this.emailInput.isValid();
                    IsValid = this.wizard.areInputsValid();
                    OnPropertyChanged("Email");
                }
            }
        }

        public bool IsDoRegistration
        {
            get
            {
                return this.isDoRegistration;
            }
            set
            {
                if (this.isDoRegistration != value)
                {
                    this.isDoRegistration = value;
                    // Each change is forwarded to the wizard at once, keeping the wizard's
                    // registration flag in step with the page.
                    this.wizard.setDoRegistration(this.isDoRegistration);
                    OnPropertyChanged("IsDoRegistration");
                }
            }
        }

        public bool IsEmailValid
        {
            get { return isEmailValid; }
            set
            {
                if (this.isEmailValid != value)
                {
                    this.isEmailValid = value;
                    OnPropertyChanged("IsEmailValid");
                }
            }
        }


        public String RegistrationOptOutWarningText
        {
            get { return this.registrationOptOutWarningText; }
            set
            {
                if (this.registrationOptOutWarningText != value)
                {
                    this.registrationOptOutWarningText = value;
                    OnPropertyChanged("RegistrationOptOutWarningText");
                }
            }
        }


        /// <summary>
        /// Kept on the page item only; unlike IsDoRegistration, this setter does not call the
        /// wizard.
        /// </summary>
        public bool IsSoftwareUpdateOptInChecked
        {
            get { return isSoftwareUpdateOptInChecked; }
            set
            {
                if (this.isSoftwareUpdateOptInChecked != value)
                {
                    this.isSoftwareUpdateOptInChecked = value;
                    OnPropertyChanged("IsSoftwareUpdateOptInChecked");
                }
            }
        }

        public bool IsProductUpdateOptInChecked
        {
            get { return isProductUpdateOptInChecked; }
            set
            {
                if (this.isProductUpdateOptInChecked != value)
                {
                    this.isProductUpdateOptInChecked = value;
                    OnPropertyChanged("IsProductUpdateOptInChecked");
                }
            }
        }


        public string EmailOptInText
        {
            get { return this.emailOptInText; }
            set
            {
                if (this.emailOptInText != value)
                {
                    this.emailOptInText = value;
                    OnPropertyChanged("EmailOptInText");
                }
            }
        }

        public string OptInSoftwareCheckBoxText
        {
            get { return this.optInSoftwareCheckBoxText; }
            set
            {
                if (this.optInSoftwareCheckBoxText != value)
                {
                    this.optInSoftwareCheckBoxText = value;
                    OnPropertyChanged("OptInSoftwareCheckBoxText");
                }
            }
        }

        public string OptInProductCheckBoxText
        {
            get { return this.optInProductCheckBoxText; }
            set
            {
                if (this.optInProductCheckBoxText != value)
                {
                    this.optInProductCheckBoxText = value;
                    OnPropertyChanged("OptInProductCheckBoxText");
                }
            }
        }
    }
}
