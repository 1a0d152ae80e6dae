namespace Welratra.Controller.Desktop.SCLib.ViewModel.Wizard
{
    using Welratra.Controller.Desktop.Wizard;
    using System.Diagnostics.CodeAnalysis;
    using System.Windows;

    /// <summary>
    /// View Model base class for setup wizard pages that bind to an SVG Image resource.
    /// </summary>
    internal class SetupWizardSVGPageItem : SetupWizardImagePageItem
    {
        /// <summary>
        /// The comparison is exact on doubles, so even a tiny change raises a notification.
        /// </summary>
        public double ScaleFactor 
        { 
            get 
            { 
                return this.scaleFactor; 
            }
            set 
            {
                if (this.scaleFactor != value)
                {
                    this.scaleFactor = value;
                    OnPropertyChanged("ScaleFactor");
                }
            }
        }
        /// <summary>
        /// Starts at 1.0 until a page sets another factor.
        /// </summary>
        double scaleFactor = 1.0; // DependencyProperty cacheing

        public SetupWizardSVGPageItem() : base()
        {
        }
    }
}
