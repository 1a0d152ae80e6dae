/*
 * Holds the yes/no choice of a setup wizard sub-failure page and passes it to the wizard as a
 * try-again flag. The two boolean properties are kept opposite: each setter stores its field and
 * then sets the other property to the inverse. Only the side turning true calls setSubTryAgain,
 * with true for yes and false for no. The constructor selects yes, so a new page starts valid with
 * try-again set.
 */
namespace Welratra.Controller.Desktop.SCLib.ViewModel.Wizard
{
    using Welratra.SCLib.Interop;

    public class SetupWizardSubFailurePageItem : SetupWizardPageItem
    {
        private bool isChooseRoomYes;
        private bool isChooseRoomNo;

        string chooseRoomYesText;
        string chooseRoomNoText;

        readonly SCISetupWizard wizard;

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors", Justification = "http://social.msdn.microsoft.com/Forums/en-US/codecontracts/thread/f5832d74-ff17-4ca0-b69c-d579e1f54506/")]
        public SetupWizardSubFailurePageItem(SCISetupWizard wizard)
        {
            // This must come before the next line, because the IsChooseRoomYes setter calls into
            // the wizard.
            this.wizard = wizard;
            IsChooseRoomYes = true;
        }

        #region Properties

        public bool IsChooseRoomYes
        {
            get
            {
                return isChooseRoomYes;
            }

            set
            {
                if (isChooseRoomYes != value)
                {
                    // The field is stored before the opposite property is set, so when that setter
                    // sets this one back, the inequality check sees no change and the recursion
                    // stops after one round trip.
                    isChooseRoomYes = value;
                    IsChooseRoomNo = !value;
                    if (value)
                    {
                        wizard.setSubTryAgain(value);
                    }
                    // Any change of choice marks the page valid, whichever option was picked.
                    IsValid = true;
                    OnPropertyChanged("IsChooseRoomYes");
                }
            }
        }

        public bool IsChooseRoomNo
        {
            get
            {
                return isChooseRoomNo;
            }

            set
            {
                if (isChooseRoomNo != value)
                {
                    isChooseRoomNo = value;
                    IsChooseRoomYes = !value;
                    if (value)
                    {
                        // Here !value is false, so choosing no clears the try-again flag.
                        wizard.setSubTryAgain(!value);
                    }
                    IsValid = true;
                    OnPropertyChanged("IsChooseRoomNo");
                }
            }
        }

        public string ChooseRoomYesText
        {
            get
            {
                return chooseRoomYesText;
            }

            set
            {
                if (chooseRoomYesText != value)
                {
                    chooseRoomYesText = value;
                    OnPropertyChanged("ChooseRoomYesText");
                }
            }
        }

        public string ChooseRoomNoText
        {
            get
            {
                return chooseRoomNoText;
            }

            set
            {
                if (chooseRoomNoText != value)
                {
                    chooseRoomNoText = value;
                    OnPropertyChanged("ChooseRoomNoText");
                }
            }
        }

        #endregion
    }
}
