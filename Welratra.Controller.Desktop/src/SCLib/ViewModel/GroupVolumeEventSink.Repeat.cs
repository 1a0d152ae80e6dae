/*
 * Builds snapshots of volume, mute, output mode and grouping for a group of devices whenever the
 * group volume object raises one of four events. The constructor registers one EventWrapper per
 * event with the base class, and each wrapper is bound to its own generator method. Every
 * generator first reads the group-level entry and throws if it is absent. It then walks the
 * per-device volume entries, skips nulls, and resolves each device through the household passed to
 * the constructor. The group-changed generator fills every field, while the other three fill only
 * the fields their own event concerns.
 */
using System;
using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.SCLib.ViewModel
{
    public class GroupVolumeEventSink : EventSink<SCIGroupVolume>
    {
        /// <summary>
        /// Used only to turn device IDs into device objects while per-device entries are built. It
        /// is assigned in the constructor and nowhere else in this class.
        /// </summary>
        private SCIHousehold household;
        public GroupVolumeEventSink(SCIGroupVolume sender, SCIHousehold household) : base(sender)
        {
            this.household = household;

            // All four wrappers share this sink as owner and differ only in event ID and
            // generator. Supporting another event therefore means adding one more block like this,
            // followed by its AddEventWrapper call.
            VolumeChanged = new EventWrapper<VolumeEventArgs, SCIGroupVolume>(this)
            {
                EventId = sclib.SCIGROUPVOLUME_ONVOLUMECHANGED_EVENT,
                GenerateEventArgs = GenerateVolumeChangedEventArgs,
                ShouldSendOnSubscribe = true
            };
            AddEventWrapper(VolumeChanged);
            MuteChanged = new EventWrapper<VolumeEventArgs, SCIGroupVolume>(this)
            {
                EventId = sclib.SCIGROUPVOLUME_ONMUTECHANGED_EVENT,
                GenerateEventArgs = GenerateMuteChangedEventArgs,
                ShouldSendOnSubscribe = true
            };
            AddEventWrapper(MuteChanged);
            OutputModeChanged = new EventWrapper<VolumeEventArgs, SCIGroupVolume>(this)
            {
                EventId = sclib.SCIGROUPVOLUME_ONOUTPUTMODECHANGED_EVENT,
                GenerateEventArgs = GenerateOutputModeChangedEventArgs,
                ShouldSendOnSubscribe = true
            };
            AddEventWrapper(OutputModeChanged);
            GroupChanged = new EventWrapper<VolumeEventArgs, SCIGroupVolume>(this)
            {
                EventId = sclib.SCIGROUPVOLUME_ONZONEGROUPCHANGED_EVENT,
                GenerateEventArgs = GenerateGroupChangedEventArgs,
                ShouldSendOnSubscribe = true
            };
            AddEventWrapper(GroupChanged);
        }

        private EventWrapper<VolumeEventArgs, SCIGroupVolume> _VolumeChanged;
        public EventWrapper<VolumeEventArgs, SCIGroupVolume> VolumeChanged 
        {
            get { return _VolumeChanged; }
            private set { _VolumeChanged = value; }
        }

        private EventWrapper<VolumeEventArgs, SCIGroupVolume> _MuteChanged;
        public EventWrapper<VolumeEventArgs, SCIGroupVolume> MuteChanged 
        {
            get { return _MuteChanged; }
            private set { _MuteChanged = value; }
        }

        private EventWrapper<VolumeEventArgs, SCIGroupVolume> _OutputModeChanged;
        public EventWrapper<VolumeEventArgs, SCIGroupVolume> OutputModeChanged
        {
            get { return _OutputModeChanged; }
            private set { _OutputModeChanged = value; }
        }

        private EventWrapper<VolumeEventArgs, SCIGroupVolume> _GroupChanged;
        public EventWrapper<VolumeEventArgs, SCIGroupVolume> GroupChanged
        {
            get { return _GroupChanged; }
            private set { _GroupChanged = value; }
        }

        /// <summary>
        /// Unlike the browse item sink, this subscribe call passes only the sink, and no
        /// SendImmediatelyAfterSubscribe flag is set afterwards.
        /// </summary>
        override protected void Subscribe(SCIGroupVolume sender)
        {
            sender.subscribe(this);
        }

        override protected void Unsubscribe(SCIGroupVolume sender)
        {
            sender.unsubscribe(this);
        }

        /// <summary>
        /// Reports volume only. The group entry holds the group-level volume and each device entry
        /// holds that device's volume, while mute and output mode are left unset in both.
        /// </summary>
        protected VolumeEventArgs GenerateVolumeChangedEventArgs(SCIGroupVolume sender)
        {
            if (sender == null)
            {
                throw new InvalidOperationException("No sender passed into generate event args");
            }
            // The group-level entry is fetched by the SCIGROUPVOLUME_GROUPID key, separately from
            // the per-device enumeration below. If it is missing, the method throws instead of
            // sending arguments without a group entry.
            SCIDeviceVolume groupDeviceVolume = sender.getDeviceVolume(sclib.SCIGROUPVOLUME_GROUPID);
            if (groupDeviceVolume == null)
            {
                throw new InvalidOperationException("Could not find the group volume.");
            }
            VolumeEventArgs e = new VolumeEventArgs()
            {
                Group = new DeviceVolumeInformation()
                {
                    GroupVolume = sender,
                    DeviceVolume = groupDeviceVolume,
                    Volume = groupDeviceVolume.getVolume()
                }
            };
            // The enumerator from getDeviceVolumesEnum is wrapped in a Collection so foreach can
            // walk it. Null entries are skipped, so Devices can end up shorter than the
            // enumeration, or empty.
            foreach (SCIDeviceVolume deviceVolume in new Collection<SCIDeviceVolume>(sender.getDeviceVolumesEnum()))
            {
                if (deviceVolume != null)
                {
                    // The device is looked up in the household by this entry's device ID, so
                    // Device holds whatever lookupDevice returns for that ID.
                    e.Devices.Add(new DeviceVolumeInformation()
                    {
                        DeviceVolume = deviceVolume,
                        Device = household.lookupDevice(deviceVolume.getDeviceID()),
                        Volume = deviceVolume.getVolume()
                    });
                }
            }
            return e;
        }

        /// <summary>
        /// Same shape as the volume generator, but IsMuted is filled instead of Volume, for the
        /// group entry and for every device entry.
        /// </summary>
        protected VolumeEventArgs GenerateMuteChangedEventArgs(SCIGroupVolume sender)
        {
            if (sender == null)
            {
                throw new InvalidOperationException("No sender passed into generate event args");
            }
            SCIDeviceVolume groupDeviceVolume = sender.getDeviceVolume(sclib.SCIGROUPVOLUME_GROUPID);
            if (groupDeviceVolume == null)
            {
                throw new InvalidOperationException("Could not find the group volume.");
            }
            VolumeEventArgs e = new VolumeEventArgs()
            {
                Group = new DeviceVolumeInformation()
                {
                    GroupVolume = sender,
                    DeviceVolume = groupDeviceVolume,
                    IsMuted = groupDeviceVolume.isMuted()
                }
            };
            foreach (SCIDeviceVolume deviceVolume in new Collection<SCIDeviceVolume>(sender.getDeviceVolumesEnum()))
            {
                if (deviceVolume != null)
                {
                    e.Devices.Add(new DeviceVolumeInformation()
                    {
                        DeviceVolume = deviceVolume,
                        Device = household.lookupDevice(deviceVolume.getDeviceID()),
                        IsMuted = deviceVolume.isMuted()
                    });
                }
            }
            return e;
        }

        /// <summary>
        /// Output mode is read for every entry. The group volume mode is added only to the group
        /// entry and never to device entries.
        /// </summary>
        protected VolumeEventArgs GenerateOutputModeChangedEventArgs(SCIGroupVolume sender)
        {
            if (sender == null)
            {
                throw new InvalidOperationException("No sender passed into generate event args");
            }
            SCIDeviceVolume groupDeviceVolume = sender.getDeviceVolume(sclib.SCIGROUPVOLUME_GROUPID);
            if (groupDeviceVolume == null)
            {
                throw new InvalidOperationException("Could not find the group volume.");
            }
            VolumeEventArgs e = new VolumeEventArgs()
            {
                Group = new DeviceVolumeInformation()
                {
                    GroupVolume = sender,
                    DeviceVolume = groupDeviceVolume,
                    OutputMode = groupDeviceVolume.outputMode(),
                    GroupVolumeMode = sender.getGroupVolumeMode()
                }
            };
            foreach (SCIDeviceVolume deviceVolume in new Collection<SCIDeviceVolume>(sender.getDeviceVolumesEnum()))
            {
                if (deviceVolume != null)
                {
                    e.Devices.Add(new DeviceVolumeInformation()
                    {
                        DeviceVolume = deviceVolume,
                        Device = household.lookupDevice(deviceVolume.getDeviceID()),
                        OutputMode = deviceVolume.outputMode()
                    });
                }
            }
            return e;
        }

        /// <summary>
        /// Combines the fields of the other three generators into one snapshot. A grouping change
        /// therefore delivers volume, mute, output mode and group volume mode together for the
        /// group entry.
        /// </summary>
        protected VolumeEventArgs GenerateGroupChangedEventArgs(SCIGroupVolume sender)
        {
            if (sender == null)
            {
                throw new InvalidOperationException("No sender passed into generate event args");
            }
            SCIDeviceVolume groupDeviceVolume = sender.getDeviceVolume(sclib.SCIGROUPVOLUME_GROUPID);
            if (groupDeviceVolume == null)
            {
                throw new InvalidOperationException("Could not find the group volume.");
            }
            VolumeEventArgs e = new VolumeEventArgs()
            {
                Group = new DeviceVolumeInformation()
                {
                    GroupVolume = sender,
                    DeviceVolume = groupDeviceVolume,
                    Volume = groupDeviceVolume.getVolume(),
                    GroupVolumeMode = sender.getGroupVolumeMode(),
                    IsMuted = groupDeviceVolume.isMuted(),
                    OutputMode = groupDeviceVolume.outputMode()
                }            
            };
            // The device list is rebuilt from the current enumeration on every call. Devices that
            // joined or left the group since the previous event therefore appear in, or drop out
            // of, this list.
            foreach (SCIDeviceVolume deviceVolume in new Collection<SCIDeviceVolume>(sender.getDeviceVolumesEnum()))
            {
                if (deviceVolume != null)
                {
                    // Each device entry carries volume, mute and output mode, but not the group
                    // volume mode, which lives only on the group entry above.
                    e.Devices.Add(new DeviceVolumeInformation()
                    {
                        DeviceVolume = deviceVolume,
                        Device = household.lookupDevice(deviceVolume.getDeviceID()),
                        Volume = deviceVolume.getVolume(),
                        IsMuted = deviceVolume.isMuted(),
                        OutputMode = deviceVolume.outputMode()
                    });
                }
            }
            return e;
        }
    }
}
