/*
 * Backs a wizard step that shows one image and a play and pause button for a sample. Pressing the
 * button sends position 0 of Input to the shared SCIWizard, while updatePlaying lets playback
 * state reported from elsewhere reach the view without a call back to the wizard. The six button
 * images and the step image are only stored and notified.
 */
using Welratra.SCLib.Interop;
using System.Windows;
using System.Windows.Media.Imaging;

namespace Welratra.Controller.Desktop.SCLib.ViewModel.Wizard.Generic
{
    class WizardSubPhaseComponent : WizardComponent
    {
        /// <summary>
        /// Typed as object, so the setter accepts any value; changes are detected by reference
        /// comparison.
        /// </summary>
        private object image;

        private SCIWizard wizard;
        private BitmapImage playImage;
        private BitmapImage playHoverImage;
        private BitmapImage playPressedImage;
        private BitmapImage pauseImage;
        private BitmapImage pauseHoverImage;
        private BitmapImage pausePressedImage;
        /// <summary>
        /// Starts false; shared by PlayingSample and updatePlaying.
        /// </summary>
        private bool isPlaying;

        public WizardSubPhaseComponent(SCIWizard wizard)
        {
            this.wizard = wizard;
            isPlaying = false;
        }

        /// <summary>
        /// Selection the wizard receives when the play button is used; not set by the constructor.
        /// </summary>
        public SCIWizard.WizInputSelection Input { get; set; }

        public object Image
        {
            get
            {
                return image;
            }

            set
            {
                if (image != value)
                {
                    image = value;
                    OnPropertyChanged("Image");
                }
            }
        }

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
                // Every assignment, play or pause, sends the same position 0 of Input; the flag is
                // stored before the call and notified after it, so if the wizard reports the same
                // state back through updatePlaying during the call, the values already match and
                // no extra notification is raised.
                isPlaying = value;
                wizard.selectInput(Input, 0);
                OnPropertyChanged("PlayingSample");
            }
        }

        /// <summary>
        /// Use this rather than PlayingSample to reflect outside playback changes, since it never
        /// calls the wizard; it notifies only when the state differs.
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
