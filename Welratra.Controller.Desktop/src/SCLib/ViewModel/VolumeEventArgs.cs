namespace Welratra.Controller.Desktop.SCLib.ViewModel
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Represents a set of volume values from a SCIGroupVolume object: one entry for the group-wide
    /// volume and one per member device.
    /// </summary>
    public class VolumeEventArgs : EventArgs
    {
        private readonly List<DeviceVolumeInformation> devices = new List<DeviceVolumeInformation>();

        /// <summary>
        /// Gets or sets the group-wide volume.
        /// </summary>
        public DeviceVolumeInformation Group { get; set; }

        /// <summary>
        /// Gets the member device volumes.
        /// </summary>
        public List<DeviceVolumeInformation> Devices
        {
            get { return this.devices; }
        }
    }
}
