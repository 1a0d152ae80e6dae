namespace Welratra.Controller.Desktop.SCLib.ViewModel.Wizard
{
    using Welratra.Controller.Desktop.Wizard;
    using System.Diagnostics.CodeAnalysis;


    /// <summary>
    /// View model for the stereo pair press mute page in the setup wizard
    /// </summary>
    public class StereoPairPressMutePageItem : BodyTextAndTitlePageItem
    {
        /// <summary>
        /// Null until the page assigns a key. The setter notifies only when the value differs.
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
