using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.SCLib.ViewModel.Wizard
{
    /// <summary>
    /// A two-choice page with an SVG picture, placed under the title or after the body text.
    /// </summary>
    public class WizardTwoInputSVGPageItem : WizardTwoInputPageItem
    {
        private string imageKey;
        private ImagePlacement imagePlacement = ImagePlacement.AfterBodyText4;

        public WizardTwoInputSVGPageItem(SCIWizard wizard)
            : base(wizard)
        {
        }

        public string ImageKey
        {
            get { return imageKey; }
            set { if (imageKey != value) { imageKey = value; OnPropertyChanged("ImageKey"); } }
        }

        public ImagePlacement ImagePlacement
        {
            get { return imagePlacement; }
            set { if (imagePlacement != value) { imagePlacement = value; OnPropertyChanged("ImagePlacement"); } }
        }
    }
}
