/*
 * Backs a wizard step that offers seven choices on one scale, together with a play and pause
 * button for a sample. Each of the seven boolean properties, when set to true, reports its
 * position from 0 to 6 to the shared SCIWizard against SecondaryInput, while the play button
 * reports position 0 against Input. Seven label strings and six button images are held for display
 * only. The wizard side can push its playback state back through updatePlaying, which changes
 * PlayingSample without sending anything to the wizard.
 */
using Welratra.SCLib.Interop;
using System.Windows;
using System.Windows.Media.Imaging;

namespace Welratra.Controller.Desktop.SCLib.ViewModel.Wizard.Generic
{
    class WizardSubLevelComponent : WizardComponent
    {
        /// <summary>
        /// Seven display strings, Label0 to Label6, with no link in this class to the seven toggles
        /// or to the wizard.
        /// </summary>
        private string label0;
        private string label1;
        private string label2;
        private string label3;
        private string label4;
        private string label5;
        private string label6;
        /// <summary>
        /// Wizard that receives every selection made here; set once by the constructor.
        /// </summary>
        private SCIWizard wizard;
        private bool minus3;
        private bool minus2;
        private bool minus1;
        private bool plus0;
        private bool plus1;
        private bool plus2;
        private bool plus3;
        private BitmapImage playImage;
        private BitmapImage playHoverImage;
        private BitmapImage playPressedImage;
        private BitmapImage pauseImage;
        private BitmapImage pauseHoverImage;
        private BitmapImage pausePressedImage;
        /// <summary>
        /// True while a sample is playing as far as this view model knows; starts false and changes
        /// through PlayingSample or updatePlaying.
        /// </summary>
        private bool isPlaying;

        public WizardSubLevelComponent(SCIWizard wizard)
        {
            this.wizard = wizard;
            isPlaying = false;
        }

        /// <summary>
        /// Input carries the play button's selection and SecondaryInput the position chosen among
        /// the seven toggles; neither is set by the constructor.
        /// </summary>
        public SCIWizard.WizInputSelection Input { get; set; }
        public SCIWizard.WizInputSelection SecondaryInput { get; set; }

        public string Label0
        {
            get
            {
                return label0;
            }
            set
            {
                // Label setters store and notify on every assignment, even for an unchanged value.
                label0 = value;
                OnPropertyChanged("Label0");
            }
        }

        public string Label1
        {
            get
            {
                return label1;
            }
            set
            {
                label1 = value;
                OnPropertyChanged("Label1");
            }
        }

        public string Label2
        {
            get
            {
                return label2;
            }
            set
            {
                label2 = value;
                OnPropertyChanged("Label2");
            }
        }

        public string Label3
        {
            get
            {
                return label3;
            }
            set
            {
                label3 = value;
                OnPropertyChanged("Label3");
            }
        }

        public string Label4
        {
            get
            {
                return label4;
            }
            set
            {
                label4 = value;
                OnPropertyChanged("Label4");
            }
        }

        public string Label5
        {
            get
            {
                return label5;
            }
            set
            {
                label5 = value;
                OnPropertyChanged("Label5");
            }
        }

        public string Label6
        {
            get
            {
                return label6;
            }
            set
            {
                label6 = value;
                OnPropertyChanged("Label6");
            }
        }

        public bool Minus3
        {
            get
            {
                return minus3;
            }

            set
            {
                // Minus3 is position 0 of the secondary input; Minus2 to Plus3 follow with
                // positions 1 to 6, so Plus0 is position 3, in the middle. Setting false only
                // updates the flag and notifies, and nothing here clears the other six toggles
                // when one is set.
                minus3 = value;
                OnPropertyChanged("Minus3");
                // There is no equality check, so assigning true again resends the same selection
                // to the wizard.
                if (value)
                {
                    wizard.selectInput(SecondaryInput, 0);
                }
            }
        }

        public bool Minus2
        {
            get
            {
                return minus2;
            }

            set
            {
                minus2 = value;
                OnPropertyChanged("Minus2");
                if(value)
                {
                    wizard.selectInput(SecondaryInput, 1);
                }
            }
        }

        public bool Minus1
        {
            get
            {
                return minus1;
            }

            set
            {
                minus1 = value;
                OnPropertyChanged("Minus1");
                if (value)
                {
                    wizard.selectInput(SecondaryInput, 2);
                }
            }
        }

        public bool Plus0
        {
            get
            {
                return plus0;
            }

            set
            {
                plus0 = value;
                OnPropertyChanged("Plus0");
                if (value)
                {
                    wizard.selectInput(SecondaryInput, 3);
                }
            }
        }

        public bool Plus1
        {
            get
            {
                return plus1;
            }

            set
            {
                plus1 = value;
                OnPropertyChanged("Plus1");
                if (value)
                {
                    wizard.selectInput(SecondaryInput, 4);
                }
            }
        }

        public bool Plus2
        {
            get
            {
                return plus2;
            }

            set
            {
                plus2 = value;
                OnPropertyChanged("Plus2");
                if (value)
                {
                    wizard.selectInput(SecondaryInput, 5);
                }
            }
        }

        public bool Plus3
        {
            get
            {
                return plus3;
            }

            set
            {
                plus3 = value;
                OnPropertyChanged("Plus3");
                if (value)
                {
                    // Highest position, 6; the seven setters differ only in their flag, the
                    // notified name and this index.
                    wizard.selectInput(SecondaryInput, 6);
                }
            }
        }

        /// <summary>
        /// The play and pause image sets each have normal, hover and pressed variants; these
        /// setters notify only when the reference changes.
        /// </summary>
        public BitmapImage PlayImage
        {
            get
            {
                return playImage;
            }
            set
            {
                if (playImage != value)
                {
                    playImage = value;
                    OnPropertyChanged("PlayImage");
                }
            }
        }

        public BitmapImage PlayHoverImage
        {
            get
            {
                return playHoverImage;
            }
            set
            {
                if (playHoverImage != value)
                {
                    playHoverImage = value;
                    OnPropertyChanged("PlayHoverImage");
                }
            }
        }

        public BitmapImage PlayPressedImage
        {
            get
            {
                return playPressedImage;
            }
            set
            {
                if (playPressedImage != value)
                {
                    playPressedImage = value;
                    OnPropertyChanged("PlayPressedImage");
                }
            }
        }

        public BitmapImage PauseImage
        {
            get
            {
                return pauseImage;
            }
            set
            {
                if (pauseImage != value)
                {
                    pauseImage = value;
                    OnPropertyChanged("PauseImage");
                }
            }
        }

        public BitmapImage PauseHoverImage
        {
            get
            {
                return pauseHoverImage;
            }
            set
            {
                if (pauseHoverImage != value)
                {
                    pauseHoverImage = value;
                    OnPropertyChanged("PauseHoverImage");
                }
            }
        }

        public BitmapImage PausePressedImage
        {
            get
            {
                return pausePressedImage;
            }
            set
            {
                if (pausePressedImage != value)
                {
                    pausePressedImage = value;
                    OnPropertyChanged("PausePressedImage");
                }
            }
        }

        public bool PlayingSample
        {
            get
            {
                return isPlaying;
            }

            set
            {
                // Any assignment, true or false, sends position 0 of Input to the wizard, so the
                // same call serves both play and pause; the new flag is stored first and notified
                // afterwards.
                isPlaying = value;
                wizard.selectInput(Input, 0);
                OnPropertyChanged("PlayingSample");
            }
        }

        /// <summary>
        /// Mirrors a playback state reported from outside into PlayingSample without calling the
        /// wizard, which the PlayingSample setter would do; notifies only when the state differs.
        /// </summary>
        public void updatePlaying(bool playing)
        {
            if (playing != isPlaying)
            {
                isPlaying = playing;
                OnPropertyChanged("PlayingSample");
            }
        }
    }
}
