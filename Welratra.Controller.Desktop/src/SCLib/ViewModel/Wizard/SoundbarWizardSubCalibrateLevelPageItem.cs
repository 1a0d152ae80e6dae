/*
 * Lets the user pick a sub level from seven steps and listen to it. Each of the seven booleans
 * maps to a level index on the wizard's sub calibrator: Minus3 is 0, Plus0 is 3 and Plus3 is 6.
 * PlayingSample starts or stops the test sound. The calibrator is fetched from the wizard on every
 * call, and when it is null a choice or toggle is only stored locally. The constructor starts at
 * Plus0, so index 3 is sent when a calibrator exists.
 */
using System.Diagnostics.CodeAnalysis;
using Welratra.SCLib.Interop;
using System.Windows;

namespace Welratra.Controller.Desktop.SCLib.ViewModel.Wizard
{
    public class SoundbarWizardSubCalibrateLevelPageItem : BodyTextAndTitlePageItem
    {
        SCISoundbarWizard wizard = null;
        bool minus3;
        bool minus2;
        bool minus1;
        bool plus0;
        bool plus1;
        bool plus2;
        bool plus3;
        /// <summary>
        /// Whether the test sound should be playing; ToggleSoundForLevel reads it after each
        /// change.
        /// </summary>
        bool isPlaying;

        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors", Justification = "http://social.msdn.microsoft.com/Forums/en-US/codecontracts/thread/f5832d74-ff17-4ca0-b69c-d579e1f54506/")]
        public SoundbarWizardSubCalibrateLevelPageItem(SCISoundbarWizard wizard)
        {
            this.wizard = wizard;
            // The wizard is stored first because this setter asks it for the calibrator.
            this.Plus0 = true;
            this.isPlaying = false;
            IsValid = true;
        }

        public bool Minus3
        {
            get { return minus3; }
            set
            {
                minus3 = value;
                OnPropertyChanged("Minus3");
                // Only turning an option on sends a level; setting it false just updates the field
                // and notifies, and no setter clears the other six fields.
                if (value)
                {
                    SetLevel(0);
                }
            }
        }

        public bool Minus2
        {
            get { return minus2; }
            set
            {
                minus2 = value;
                OnPropertyChanged("Minus2");
                if (value)
                {
                    SetLevel(1);
                }
            }
        }

        public bool Minus1
        {
            get { return minus1; }
            set
            {
                minus1 = value;
                OnPropertyChanged("Minus1");
                if (value)
                {
                    SetLevel(2);
                }
            }
        }

        public bool Plus0
        {
            get { return plus0; }
            set 
            { 
                plus0 = value;
                OnPropertyChanged("Plus0");
                if (value)
                {
                    SetLevel(3);
                }
            }
        }

        public bool Plus1
        {
            get { return plus1; }
            set
            {
                plus1 = value;
                OnPropertyChanged("Plus1");
                if (value)
                {
                    SetLevel(4);
                }
            }
        }

        public bool Plus2
        {
            get { return plus2; }
            set
            {
                plus2 = value;
                OnPropertyChanged("Plus2");
                if (value)
                {
                    SetLevel(5);
                }
            }
        }

        public bool Plus3
        {
            get { return plus3; }
            set
            {
                plus3 = value;
                OnPropertyChanged("Plus3");
                if (value)
                {
                    SetLevel(6);
                }
            }
        }

        public bool PlayingSample
        {
            get { return isPlaying; }
            set
            {
                isPlaying = value;
                // The field is updated before toggling, because ToggleSoundForLevel chooses
                // between play and stop from it.
                this.ToggleSoundForLevel();
                OnPropertyChanged("PlayingSample");
            }
        }

        private void ToggleSoundForLevel()
        {
            SCISubCalibrator calibrator = wizard.getSubCalibrator();
            if (calibrator != null)
            {
                if (isPlaying)
                {
                    calibrator.play();
                }
                else
                {
                    calibrator.stop();
                }
            }
        }

        /// <summary>
        /// Passes the index straight through; the callers in this class only use 0 to 6.
        /// </summary>
        private void SetLevel(int level)
        {
            SCISubCalibrator calibrator = wizard.getSubCalibrator();
            if (calibrator != null)
            {
                calibrator.setSubLevelIndex(level);
            }
        }
    }
}
