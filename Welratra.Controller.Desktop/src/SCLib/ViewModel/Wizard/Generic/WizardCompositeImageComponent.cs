/*
 * Keeps a set of image view-models that share one scale factor. Setting the scale pushes it to
 * every image already added, and each image added later is created with the current scale.
 */
using System.Collections.ObjectModel;

namespace Welratra.Controller.Desktop.SCLib.ViewModel.Wizard.Generic
{
    class WizardCompositeImageComponent : WizardComponent
    {
        public ObservableCollection<WizardImageComponent> Images { get; private set; }

        private double scaleFactor = 1.0;
        public double ScaleFactor
        {
            get
            {
                return scaleFactor;
            }
            set
            {
                // No ScaleFactor notification is raised for this object itself; only the child
                // images receive the new value.
                if (scaleFactor != value)
                {
                    scaleFactor = value;
                    foreach (var image in Images)
                    {
                        image.ScaleFactor = scaleFactor;
                    }
                }
            }
        }

        public WizardCompositeImageComponent()
        {
            Images = new ObservableCollection<WizardImageComponent>();
        }

        public void addImageKey(string imageKey)
        {
            // The image is built with the current scale, so it matches the images added earlier.
            Images.Add(new WizardImageComponent()
            {
                ImageKey = imageKey,
                ScaleFactor = scaleFactor
            });
            OnPropertyChanged("ImageKeys");
        }
    }
}
