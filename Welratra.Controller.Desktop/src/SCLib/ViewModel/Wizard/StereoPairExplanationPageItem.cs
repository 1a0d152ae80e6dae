/*
 * Adds a second body text line and a device image resource key to the stereo pair explanation
 * page. Each raises a change notification only when its value differs.
 */
namespace Welratra.Controller.Desktop.SCLib.ViewModel.Wizard
{
    using Welratra.Controller.Desktop.Wizard;
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// View model for the stereo pair explanation page in the setup wizard
    /// </summary>
    public class StereoPairExplanationPageItem : BodyTextAndTitlePageItem
    {
        /// <summary>
        /// Kept separately from the base page's body text; it is null until assigned.
        /// </summary>
        string bodyTextLine2;
        public string BodyTextLine2
        {
            get
            {
                return this.bodyTextLine2;
            }
            set
            {
                // Skipping equal values spares bindings redundant notifications.
                if (this.bodyTextLine2 != value)
                {
                    this.bodyTextLine2 = value;
                    OnPropertyChanged("BodyTextLine2");
                }
            }
        }
        
        string deviceImageResourceKey;

        public string DeviceImageResourceKey
        {
            get
            {
                return this.deviceImageResourceKey;
            }
            set
            {
                if (this.deviceImageResourceKey != value)
                {
                    this.deviceImageResourceKey = value;
                    OnPropertyChanged("DeviceImageResourceKey");
                }
            }
        }
    }
}
