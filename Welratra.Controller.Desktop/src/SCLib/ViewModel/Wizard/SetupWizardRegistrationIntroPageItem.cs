using Welratra.SCLib.Interop;
using System.Diagnostics.CodeAnalysis;

namespace Welratra.Controller.Desktop.SCLib.ViewModel.Wizard
{
    /// <summary>
    /// View model for the page that asks whether to register the product. IsDoRegistrationYes and
    /// IsDoRegistrationNo are kept as opposites of each other.
    /// </summary>
    public class SetupWizardRegistrationIntroPageItem : SetupWizardPageItem
    {
        private SCIWizard wizard;

        /// <summary>
        /// Initializes a new instance of the <see cref="SetupWizardRegistrationIntroPageItem"/> class.
        /// </summary>
        /// <param name="wizard">The wizard.</param>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors", Justification = "http://social.msdn.microsoft.com/Forums/en-US/codecontracts/thread/f5832d74-ff17-4ca0-b69c-d579e1f54506/")]
        public SetupWizardRegistrationIntroPageItem(SCIWizard wizard, bool isDoRegister)
        {
            this.wizard = wizard;
            // When the wizard needs no input, the opt-out is hidden and Yes is forced in the next
            // line whatever isDoRegister says.
            IsShowOptOut = wizard.requiresInput();
            // Both fields start false, so setting the chosen side to true always passes the change
            // check, sets the other side to the opposite and sends the choice to the wizard.
            if (!IsShowOptOut || isDoRegister)
            {
                IsDoRegistrationYes = true;
            }
            else
            {
                IsDoRegistrationNo = true;
            }
        }

        private bool isShowOptOut;
        /// <summary>
        /// Gets or sets a value indicating whether [is registration show opt out].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [is registration show opt out]; otherwise, <c>false</c>.
        /// </value>
        public bool IsShowOptOut
        {
            get { return this.isShowOptOut; }
            set
            {
                if (isShowOptOut != value)
                {
                    isShowOptOut = value;
                    OnPropertyChanged("IsShowOptOut");
                }
            }
        }

        private bool isDoRegistrationYes;
        /// <summary>
        /// Gets or sets a value indicating whether [is do registration yes].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [is do registration yes]; otherwise, <c>false</c>.
        /// </value>
        public bool IsDoRegistrationYes
        {
            get { return this.isDoRegistrationYes; }
            set
            {
                if (isDoRegistrationYes != value)
                {
                    isDoRegistrationYes = value;
                    // Setting No calls back into this setter; the second call finds the field
                    // already equal and stops, which ends the recursion.
                    IsDoRegistrationNo = !value;
                    // Only the side that becomes true sends a choice, so one click sends the
                    // wizard exactly one selection.
                    if (value)
                    {
                        wizard.setSelection(value ? SCIWizard.WizInputSelection.WIZ_INPUT_1 : SCIWizard.WizInputSelection.WIZ_INPUT_2);
                    }
                    // Either answer is a valid page state, so the page becomes valid as soon as
                    // one is chosen.
                    this.IsValid = true;
                    OnPropertyChanged("IsDoRegistrationYes");
                }
            }
        }

        private bool isDoRegistrationNo;
        /// <summary>
        /// Gets or sets a value indicating whether [is do registration no].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [is do registration no]; otherwise, <c>false</c>.
        /// </value>
        public bool IsDoRegistrationNo
        {
            get { return this.isDoRegistrationNo; }
            set
            {
                if (isDoRegistrationNo != value)
                {
                    isDoRegistrationNo = value;
                    IsDoRegistrationYes = !value;
                    if (value)
                    {
                        wizard.setSelection(!value ? SCIWizard.WizInputSelection.WIZ_INPUT_1 : SCIWizard.WizInputSelection.WIZ_INPUT_2);
                    }
                    this.IsValid = true;
                    OnPropertyChanged("IsDoRegistrationNo");
                }
            }
        }
        
        private string registrationYesText;
        /// <summary>
        /// Gets or sets the registration yes text.
        /// </summary>
        /// <value>The registration yes text.</value>
        public string RegistrationYesText
        {
            get { return this.registrationYesText; }
            set
            {
                if (registrationYesText != value)
                {
                    registrationYesText = value;
                    OnPropertyChanged("RegistrationYesText");
                }
            }
        }

        private string registrationNoText;
        /// <summary>
        /// Gets or sets the registration no text.
        /// </summary>
        /// <value>The registration no text.</value>
        public string RegistrationNoText
        {
            get { return this.registrationNoText; }
            set
            {
                if (registrationNoText != value)
                {
                    registrationNoText = value;
                    OnPropertyChanged("RegistrationNoText");
                }
            }
        }
    }
}
