/*
 * Builds a list of image components from asset keys and keeps their scale matched to its own. Each
 * key is turned into an asset as soon as it is added. The new image takes the current ScaleFactor,
 * and later changes to ScaleFactor are copied into every image already in the list.
 */
using System.Collections.ObjectModel;
using Welratra.Controller.Desktop.SCLib.Resources;

namespace Welratra.Controller.Desktop.SCLib.ViewModel.Wizard.Generic
{
    class WizardCompositeImageComponent : WizardComponent
    {
        public WizardCompositeImageComponent()
        {
            Images = new ObservableCollection<WizardImageComponent>();
        }

        public ObservableCollection<WizardImageComponent> Images { get; private set; }

        public void addImageKey(string imageKey)
        {
            // An image added after a scale change picks up the new value from the field here.
            Images.Add(new WizardImageComponent()
            {
                Image = AssetHelper.GetAssetForKey(imageKey),
                ScaleFactor = scaleFactor
            });
        }

        private double scaleFactor = 1;
        public double ScaleFactor
        {
            get { return scaleFactor; }
            set
            {
                // This setter raises no change notification for itself. It only copies the new
                // value into each image.
                if (scaleFactor != value)
                {
                    scaleFactor = value;
                    foreach (WizardImageComponent imageComponent in Images)
                    {
                        imageComponent.ScaleFactor = scaleFactor;
                    }
                }
            }
        }
    }
}
