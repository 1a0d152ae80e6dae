/*
 * Holds the try-again-or-skip choice for satellite setup and passes it to the wizard as a single
 * try-again flag. TryAgain and Skip are opposites over one field; either setter sends the
 * try-again value and refreshes both names. The constructor defaults to try again, which sends
 * true to the wizard at creation.
 */
using System.Diagnostics.CodeAnalysis;
using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.SCLib.ViewModel.Wizard
{
    public class SoundbarWizardSatelliteTryAgainPageItem : BodyTextAndTitlePageItem
    {
        SCISoundbarWizard wizard = null;
        bool tryAgain;
        string chooseTryAgain;
        string chooseSkip;

        public bool TryAgain
        {
            get
            {
                return tryAgain;
            }
            set
            {
                tryAgain = value;
                wizard.setInputSelected(value);
                OnPropertyChanged("TryAgain");
                OnPropertyChanged("Skip");
            }
        }

        public bool Skip
        {
            get
            {
                return !tryAgain;
            }
            set
            {
                tryAgain = !value;
                // Negated so the wizard always gets the try-again meaning: Skip = true sends
                // false.
                wizard.setInputSelected(!value);
                OnPropertyChanged("TryAgain");
                OnPropertyChanged("Skip");
            }
        }

        public string ChooseTryAgain
        {
            get { return chooseTryAgain; }
            set { chooseTryAgain = value; }
        }

        public string ChooseSkip
        {
            get { return chooseSkip; }
            set { chooseSkip = value; }
        }

        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors", Justification = "http://social.msdn.microsoft.com/Forums/en-US/codecontracts/thread/f5832d74-ff17-4ca0-b69c-d579e1f54506/")]
        public SoundbarWizardSatelliteTryAgainPageItem(SCISoundbarWizard wizard)
        {
            // Stored before TryAgain is set, because that setter calls the wizard.
            this.wizard = wizard;
            IsValid = true;
            TryAgain = true;
        }
    }
}
