/*
 * Carries one snapshot of volume state (group and device volume objects, device, level, group
 * mode, mute flag, output mode) that volume item handlers read to refresh themselves.
 */
namespace Welratra.Controller.Desktop.SCLib.ViewModel
{
    using Welratra.SCLib.Interop;

    /// <summary>
    /// Data for volume change events
    /// </summary>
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
