namespace Welratra.Controller.Desktop.SCLib.ViewModel
{
    using System.Collections.Generic;
    using System.Collections.ObjectModel;

    using Welratra.SCLib.Interop;

    /// <summary>
    /// Volume of one zone group and of the zone players registered with it. The group-wide volume
    /// is GroupVolume; each member device has a DeviceVolumeItem in DeviceVolumes, which is also
    /// handed to the registered zone player of that device.
    /// </summary>
    public class VolumeViewModel : AbstractViewModel<SCIGroupVolume>
    {
        private readonly List<ZonePlayerViewModel> zonePlayers = new List<ZonePlayerViewModel>();
        private readonly ObservableCollection<DeviceVolumeItem> deviceVolumes = new ObservableCollection<DeviceVolumeItem>();
        private readonly Dictionary<string, DeviceVolumeItem> deviceVolumesById = new Dictionary<string, DeviceVolumeItem>();
        private readonly GroupVolumeItem groupVolume = new GroupVolumeItem();
        private GroupVolumeEventSink eventSink;

        public VolumeViewModel(SCIHousehold household)
        {
            this.Household = household;
        }

        /// <summary>
        /// The household whose devices the group's volumes belong to.
        /// </summary>
        public SCIHousehold Household { get; private set; }

        /// <summary>
        /// The group-wide volume and mute.
        /// </summary>
        public GroupVolumeItem GroupVolume
        {
            get { return this.groupVolume; }
        }

        /// <summary>
        /// The volume and mute of each member device, in the order the group reports them.
        /// </summary>
        public ObservableCollection<DeviceVolumeItem> DeviceVolumes
        {
            get { return this.deviceVolumes; }
        }

        public override void Update(SCIGroupVolume model)
        {
            this.Unsubscribe();
            if (model == null)
            {
                this.IsModelValid = false;
                return;
            }

            this.eventSink = new GroupVolumeEventSink(model, this.Household);
            this.eventSink.VolumeChanged.Event += this.VolumeChanged;
            this.eventSink.MuteChanged.Event += this.MuteChanged;
            this.eventSink.OutputModeChanged.Event += this.OutputModeChanged;
            this.eventSink.GroupChanged.Event += this.GroupChanged;
            this.IsModelValid = true;

            // The group change carries every value, so it fills the items at once.
            this.eventSink.GroupChanged.OnEvent(model, this.GroupChanged);
        }

        public override void Invalidate()
        {
            this.IsModelValid = false;
            this.Unsubscribe();
            foreach (ZonePlayerViewModel zonePlayer in this.zonePlayers)
            {
                zonePlayer.DeviceVolume = null;
            }
            this.zonePlayers.Clear();
            this.deviceVolumesById.Clear();
            this.deviceVolumes.Clear();
        }

        /// <summary>
        /// The group's zone players, in the order they were registered.
        /// </summary>
        public IList<ZonePlayerViewModel> ZonePlayers
        {
            get { return this.zonePlayers; }
        }

        /// <summary>
        /// Hands the zone player the volume item of its device, now or once the group reports it.
        /// </summary>
        public void RegisterRealZonePlayer(ZonePlayerViewModel zonePlayer)
        {
            if (zonePlayer != null && !this.zonePlayers.Contains(zonePlayer))
            {
                this.zonePlayers.Add(zonePlayer);
            }

            DeviceVolumeItem item;
            if (zonePlayer != null && zonePlayer.Id != null && this.deviceVolumesById.TryGetValue(zonePlayer.Id, out item))
            {
                zonePlayer.DeviceVolume = item;
            }
        }

        private void Unsubscribe()
        {
            if (this.eventSink != null)
            {
                this.eventSink.VolumeChanged.Event -= this.VolumeChanged;
                this.eventSink.MuteChanged.Event -= this.MuteChanged;
                this.eventSink.OutputModeChanged.Event -= this.OutputModeChanged;
                this.eventSink.GroupChanged.Event -= this.GroupChanged;
                this.eventSink = null;
            }
        }

        private void VolumeChanged(object sender, VolumeEventArgs e)
        {
            this.groupVolume.OnVolumeChanged(e.Group);
            foreach (DeviceVolumeInformation information in e.Devices)
            {
                this.ItemFor(information).OnVolumeChanged(information);
            }
        }

        private void MuteChanged(object sender, VolumeEventArgs e)
        {
            this.groupVolume.OnMuteChanged(e.Group);
            foreach (DeviceVolumeInformation information in e.Devices)
            {
                this.ItemFor(information).OnMuteChanged(information);
            }
        }

        private void OutputModeChanged(object sender, VolumeEventArgs e)
        {
            this.groupVolume.OnOutputModeChanged(e.Group);
            foreach (DeviceVolumeInformation information in e.Devices)
            {
                this.ItemFor(information).OnOutputModeChanged(information);
            }
        }

        /// <summary>
        /// Members may have joined or left, so the device items are rebuilt in the group's order;
        /// the items of devices still in the group are kept.
        /// </summary>
        private void GroupChanged(object sender, VolumeEventArgs e)
        {
            this.groupVolume.OnVolumeChanged(e.Group);
            this.groupVolume.OnMuteChanged(e.Group);
            this.groupVolume.OnOutputModeChanged(e.Group);

            Dictionary<string, DeviceVolumeItem> previous = new Dictionary<string, DeviceVolumeItem>(this.deviceVolumesById);
            this.deviceVolumesById.Clear();
            this.deviceVolumes.Clear();
            foreach (DeviceVolumeInformation information in e.Devices)
            {
                string id = information.DeviceVolume.getDeviceID();
                DeviceVolumeItem item;
                if (previous.TryGetValue(id, out item))
                {
                    this.deviceVolumesById[id] = item;
                    this.deviceVolumes.Add(item);
                }
                else
                {
                    item = this.ItemFor(information);
                }
                item.OnVolumeChanged(information);
                item.OnMuteChanged(information);
                item.OnOutputModeChanged(information);
            }
        }

        /// <summary>
        /// The item of the device the information is about; a device not seen before gets a new
        /// item, which its registered zone player receives.
        /// </summary>
        private DeviceVolumeItem ItemFor(DeviceVolumeInformation information)
        {
            string id = information.DeviceVolume.getDeviceID();
            DeviceVolumeItem item;
            if (!this.deviceVolumesById.TryGetValue(id, out item))
            {
                item = new DeviceVolumeItem();
                this.deviceVolumesById[id] = item;
                this.deviceVolumes.Add(item);
                foreach (ZonePlayerViewModel zonePlayer in this.zonePlayers)
                {
                    if (zonePlayer.Id == id)
                    {
                        zonePlayer.DeviceVolume = item;
                    }
                }
            }
            return item;
        }
    }
}
