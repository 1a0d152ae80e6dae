/*
 * Lets the user pick one of three options, message, volume or nothing, and records it in the
 * soundbar wizard as input 1, 2 or 3. Each option has its own field; a setter stores any value,
 * but it calls the wizard and raises its change only when the value is true, so setting an option
 * false just updates its field. The constructor reads the wizard's current selection and turns on
 * the matching option, which writes that same selection back to the wizard.
 */
using Welratra.SCLib.Interop;
using System.Diagnostics.CodeAnalysis;

namespace Welratra.Controller.Desktop.SCLib.ViewModel.Wizard
{
    public class SoundbarWizardNagPageItem : BodyTextAndTitlePageItem
    {
        SCISoundbarWizard wizard = null;
        bool messageDisplayed = false;
        bool volumeDisplayed = false;
        bool nothingDisplayed = false;
        string chooseMessageDisplayed;
        string chooseVolumeDisplayed;
        string chooseNothingDisplayed;

        public bool MessageDisplayed
        {
            get
            {
                return messageDisplayed;
            }
            set
            {
                messageDisplayed = value;
                // Only a true value reaches the wizard; false leaves the wizard's selection and
                // any listeners untouched.
                if (value == true)
                {
                    wizard.setSelection(SCIWizard.WizInputSelection.WIZ_INPUT_1);
                    OnPropertyChanged("MessageDisplayed");
                }
            }
        }

        public bool VolumeDisplayed
        {
            get
            {
                return volumeDisplayed;
            }
            set
            {
                volumeDisplayed = value;
                if (value == true)
                {
                    wizard.setSelection(SCIWizard.WizInputSelection.WIZ_INPUT_2);
                    OnPropertyChanged("VolumeDisplayed");
                }
            }
        }

        public bool NothingDisplayed
        {
            get
            {
                return nothingDisplayed;
            }
            set
            {
                nothingDisplayed = value;
                if (value == true)
                {
                    wizard.setSelection(SCIWizard.WizInputSelection.WIZ_INPUT_3);
                    OnPropertyChanged("NothingDisplayed");

                }
            }
        }

        public string ChooseMessageDisplayed
        {
            get { return chooseMessageDisplayed; }
            set { chooseMessageDisplayed = value; }
        }

        public string ChooseVolumeDisplayed
        {
            get { return chooseVolumeDisplayed; }
            set { chooseVolumeDisplayed = value; }
        }

        public string ChooseNothingDisplayed
        {
            get { return chooseNothingDisplayed; }
            set { chooseNothingDisplayed = value; }
        }

        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors", Justification = "http://social.msdn.microsoft.com/Forums/en-US/codecontracts/thread/f5832d74-ff17-4ca0-b69c-d579e1f54506/")]
        public SoundbarWizardNagPageItem(SCISoundbarWizard wizard)
        {
            this.wizard = wizard;
            IsValid = true;
            // The wizard must already be stored here, because both the switch and the setters it
            // triggers use it.
            switch (wizard.getSelection())
            {
                case SCIWizard.WizInputSelection.WIZ_INPUT_1:
                    MessageDisplayed = true;
                    break;

                case SCIWizard.WizInputSelection.WIZ_INPUT_2:
                    VolumeDisplayed = true;
                    break;

                case SCIWizard.WizInputSelection.WIZ_INPUT_3:
                    NothingDisplayed = true;
                    break;

                // Any other selection value falls back to the message option, which also stores
                // input 1 in the wizard and replaces the unrecognised value there.
                default:
                    MessageDisplayed = true;
                    break;
            }
        }
    }
}
