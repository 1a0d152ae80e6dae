/*
 * Adds a bindable device image resource key to the stereo pair done page; it raises a change
 * notification only when the key actually changes.
 */
namespace Welratra.Controller.Desktop.SCLib.ViewModel.Wizard
{
    using Welratra.Controller.Desktop.Wizard;
    using System.Diagnostics.CodeAnalysis;


    /// <summary>
    /// View model for the stereo pair done page in the setup wizard
    /// </summary>
    public class StereoPairDonePageItem : BodyTextAndTitlePageItem
    {
        /// <summary>
        /// Null until assigned, so no image key is exposed before then.
        /// </summary>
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
