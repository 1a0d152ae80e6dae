/*
 * Decides which remote-button prompt the remote learning page shows. The constructor sets exactly
 * one of four visibility flags to true: Done when the caller says learning is finished, otherwise
 * the button the wizard is currently learning. Each flag setter raises a change under its own
 * name, and the wizard is read only in the constructor.
 */
using Welratra.SCLib.Interop;
using System.Diagnostics.CodeAnalysis;

namespace Welratra.Controller.Desktop.SCLib.ViewModel.Wizard
{
    public class SoundbarWizardRemoteSetupPageItem : BodyTextAndTitlePageItem
    {
        SCISoundbarWizard wizard = null;
        bool plusIsVisible;
        bool minusIsVisible;
        bool muteIsVisible;
        bool doneIsVisible;

        public bool PlusIsVisible
        {
            get { return plusIsVisible; }
            set { plusIsVisible = value; OnPropertyChanged("PlusIsVisible"); }
        }

        public bool MinusIsVisible
        {
            get { return minusIsVisible; }
            set { minusIsVisible = value; OnPropertyChanged("MinusIsVisible"); }
        }

        public bool MuteIsVisible
        {
            get { return muteIsVisible; }
            set { muteIsVisible = value; OnPropertyChanged("MuteIsVisible"); }
        }

        public bool DoneIsVisible
        {
            get { return doneIsVisible; }
            set { doneIsVisible = value; OnPropertyChanged("DoneIsVisible"); }
        }

        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors", Justification = "http://social.msdn.microsoft.com/Forums/en-US/codecontracts/thread/f5832d74-ff17-4ca0-b69c-d579e1f54506/")]
        public SoundbarWizardRemoteSetupPageItem(SCISoundbarWizard wizard, bool isDone)
        {
            this.wizard = wizard;
            IsValid = true;
            // isDone takes priority over the wizard's current button, and the wizard is not
            // queried in that case.
            if (isDone)
            {
                MinusIsVisible = false;
                MuteIsVisible = false;
                PlusIsVisible = false;
                DoneIsVisible = true;
            }
            else
            {
                // Volume down shows the minus prompt and mute shows the mute prompt; any other
                // button value shows plus.
                switch (wizard.getCurrentRemoteButton())
                {
                    case SCISoundbarWizard.SoundbarRemoteButton.LEARN_BUTTON_VOLDOWN:
                        MinusIsVisible = true;
                        MuteIsVisible = false;
                        PlusIsVisible = false;
                        DoneIsVisible = false;
                        break;

                    case SCISoundbarWizard.SoundbarRemoteButton.LEARN_BUTTON_MUTE:
                        MuteIsVisible = true;
                        MinusIsVisible = false;
                        PlusIsVisible = false;
                        DoneIsVisible = false;
                        break;

                    default:
                        // Plus is the fallback, so an unrecognised button value still leaves
                        // exactly one prompt visible.
                        PlusIsVisible = true;
                        MuteIsVisible = false;
                        MinusIsVisible = false;
                        DoneIsVisible = false;
                        break;
                }
            }
        }
    }
}
