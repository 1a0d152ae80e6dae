using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Welratra.Controller.Desktop.SCLib.ViewModel;
using Welratra.Controller.Desktop.Utilities;

namespace Welratra.Controller.Desktop.NowPlaying
{
    /// <summary>
    /// Mute button and volume slider of one DeviceVolumeItem (its DataContext). Moving the slider
    /// opens a volume change on the item; letting go of it ends the change.
    /// </summary>
    public partial class MuteVolumeControl : UserControl
    {
        public MuteVolumeControl()
        {
            InitializeComponent();
        }

        public ImageSlider Slider
        {
            get { return this.slider; }
        }

        public ButtonBase MuteButton
        {
            get { return this.muteButton; }
        }

        private void muteButton_Click(object sender, RoutedEventArgs e)
        {
            // The button has already set IsMuted; the item sends it to the player.
            DeviceVolumeItem item = this.DataContext as DeviceVolumeItem;
            if (item != null && item.ToggleMuteCanExecute())
            {
                item.ToggleMuteExecuted();
            }
        }

        private void slider_ChangeEnded(object sender, RoutedEventArgs e)
        {
            DeviceVolumeItem item = this.DataContext as DeviceVolumeItem;
            if (item != null && item.IsVolumeChanging && item.EndVolumeChangeCanExecute())
            {
                item.EndVolumeChangeExecuted();
            }
        }
    }
}
