/*
 * Holds data for a view to bind to: a primary image, a secondary image, a scale factor, an
 * animation duration and an animation delay. Nothing in this class runs an animation itself. Each
 * setter stores the value and raises PropertyChanged only when the new value differs from the old
 * one.
 */
namespace Welratra.Controller.Desktop.SCLib.ViewModel.Wizard.Generic
{
    class WizardFadeImageComponent : WizardComponent
    {
        private object image;
        public object Image
        {
            get { return image; }
            set
            {
                // Because the field is typed as object, != compares references here. A different
                // instance with equal content still raises a notification.
                if (image != value)
                {
                    image = value;
                    OnPropertyChanged("Image");
                }
            }
        }

        private object imageSecondary;
        public object ImageSecondary
        {
            get { return imageSecondary; }
            set
            {
                if (imageSecondary != value)
                {
                    imageSecondary = value;
                    OnPropertyChanged("ImageSecondary");
                }
            }
        }

        private double scaleFactor = 1;
        public double ScaleFactor
        {
            get { return scaleFactor; }
            set
            {
                // This is an exact double comparison, so even a tiny difference counts as a
                // change.
                if (scaleFactor != value)
                {
                    scaleFactor = value;
                    OnPropertyChanged("ScaleFactor");
                }
            }
        }

        /// <summary>
        /// Duration and delay both start at 0 until they are set.
        /// </summary>
        private int animationDuration;
        public int AnimationDuration
        {
            get { return animationDuration; }
            set
            {
                if (animationDuration != value)
                {
                    animationDuration = value;
                    OnPropertyChanged("AnimationDuration");
                }
            }
        }

        private int animationDelay;
        public int AnimationDelay
        {
            get { return animationDelay; }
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
