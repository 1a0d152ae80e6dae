/*
 * Plain holder that groups a device, its group and device volume objects, and their volume level,
 * group volume mode, mute state and output mode.
 */
using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.SCLib.ViewModel
{
    public class DeviceVolumeInformation
    {
        public SCIGroupVolume GroupVolume { get; set; }
        public SCIDeviceVolume DeviceVolume { get; set; }
        public SCIDevice Device { get; set; }
        public int Volume { get; set; }
        public SCIGroupVolumeMode GroupVolumeMode { get; set; }
        public bool IsMuted { get; set; }
        public SCIDeviceOutputMode OutputMode { get; set; }
    }
}
