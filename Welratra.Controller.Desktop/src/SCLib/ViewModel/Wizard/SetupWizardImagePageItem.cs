/*
 * Adds two bindable image settings, a resource key and a placement, to the four-line
 * title-and-input wizard page view model. Each setter raises a property change notification only
 * when the value actually changes.
 */
namespace Welratra.Controller.Desktop.SCLib.ViewModel.Wizard
{
    using Welratra.Controller.Desktop.Wizard;
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// View Model base class for setup wizard pages that bind to an Image resource.
    /// </summary>
    internal class SetupWizardImagePageItem : FourLineTextTitleAndInputPage
    {
        /// <summary>
        /// Starts null, so no image key is exposed until one is assigned.
        /// </summary>
        string imageKey; // DependencyProperty cacheing
        /// <summary>
        /// Placement defaults to after the fourth body text line unless it is set otherwise.
        /// </summary>
        ImagePlacement imagePlacement = ImagePlacement.AfterBodyText4; // DependencyProperty cacheing

        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors",
            Justification = "http://social.msdn.microsoft.com/Forums/en-US/codecontracts/thread/f5832d74-ff17-4ca0-b69c-d579e1f54506/")]
        public SetupWizardImagePageItem() : base()
        {
        }

        public ImagePlacement ImagePlacement 
        { 
            get 
            { 
                return this.imagePlacement; 
            }
            set 
            { 
                // Comparing first avoids raising ImagePlacement change events when a binding
                // writes back the same value.
                if (this.imagePlacement!=value)
                {
                    this.imagePlacement = value;
                    OnPropertyChanged("ImagePlacement"); 
                }
            }
        }

        public string ImageKey
        {
            get
            {
                return this.imageKey;
            }
            set
            {
                if (this.imageKey!=value)
                {
                    this.imageKey = value;
                    OnPropertyChanged("ImageKey");
                }
            }
        }
    }
}
