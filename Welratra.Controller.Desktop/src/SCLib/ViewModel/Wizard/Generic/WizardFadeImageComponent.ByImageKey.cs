/*
 * Holds bindable data for a fading image: a primary and a secondary image key, a scale factor, and
 * an animation duration and delay as integers. Each setter stores the value and raises a change
 * only when the value differs, so assigning an equal value stays silent. Keys start as null, the
 * scale at 1.0, and both timing values at zero.
 */
namespace Welratra.Controller.Desktop.SCLib.ViewModel.Wizard.Generic
{
    class WizardFadeImageComponent : WizardComponent
    {
        private string imageKey = null;
        public string ImageKey
        {
            get
            {
                return imageKey;
            }
            set
            {
                if (imageKey != value)
                {
                    imageKey = value;
                    OnPropertyChanged("ImageKey");
                }
            }
        }

        /// <summary>
        /// Set independently of the primary key; either key may remain null.
        /// </summary>
        private string imageKeySecondary = null;
        public string ImageKeySecondary
        {
            get
            {
                return imageKeySecondary;
            }
            set
            {
                if (imageKeySecondary != value)
                {
                    imageKeySecondary = value;
                    OnPropertyChanged("ImageKeySecondary");
                }
            }
        }

        private double scaleFactor = 1.0;
        public double ScaleFactor
        {
            get
            {
                return scaleFactor;
            }
            set
            {
                if (scaleFactor != value)
                {
                    scaleFactor = value;
                    OnPropertyChanged("ScaleFactor");
                }
            }
        }

        private int animationDuration = 0;
        public int AnimationDuration
        {
            get
            {
                return animationDuration;
            }
            set
            {
                // The value is stored as given, with no check for negative numbers.
                if (animationDuration != value)
                {
                    animationDuration = value;
                    OnPropertyChanged("AnimationDuration");
                }
            }
        }

        private int animationDelay = 0;
        public int AnimationDelay
        {
            get
            {
                return animationDelay;
            }
            set
            {
                if (animationDelay != value)
                {
                    animationDelay = value;
                    OnPropertyChanged("AnimationDelay");
                }
            }
        }
    }
}
