/*
 * Turns four notifications from a native group volume (volume, mute, output mode and zone group)
 * into typed events whose arguments describe the group and each member device. Each wrapper has a
 * generator that fetches the group-level device volume by the group id constant and fills a Group
 * entry. It then adds one entry per non-null member device volume, resolving the device through
 * the household. The generators differ only in which fields they read; the zone-group one reads
 * all of them. Subscribe and Unsubscribe attach and detach this sink on the native group volume.
 */
namespace Welratra.Controller.Desktop.SCLib.ViewModel
{
	using Welratra.SCLib.Interop;
	using System;

	public class GroupVolumeEventSink : EventSink<SCIGroupVolume>
	{
		#region Construction
		/// <summary>
		/// Used only to turn each member's device id into a device object while building event
		/// arguments.
		/// </summary>
		private SCIHousehold household;

		public GroupVolumeEventSink(SCIGroupVolume sender, SCIHousehold household) : base(sender)
		{
			this.household = household;
			this.VolumeChanged = new EventWrapper<VolumeEventArgs, SCIGroupVolume>(this)
			{
				EventId = sclib.SCIGROUPVOLUME_ONVOLUMECHANGED_EVENT,
				GenerateEventArgs = this.GenerateVolumeChangedEventArgs,
				ShouldSendOnSubscribe = true,
			};
			this.AddEventWrapper(this.VolumeChanged);

			this.MuteChanged = new EventWrapper<VolumeEventArgs, SCIGroupVolume>(this)
			{
				EventId = sclib.SCIGROUPVOLUME_ONMUTECHANGED_EVENT,
				GenerateEventArgs = this.GenerateMuteChangedEventArgs,
				ShouldSendOnSubscribe = true,
			};
			this.AddEventWrapper(this.MuteChanged);

			this.OutputModeChanged = new EventWrapper<VolumeEventArgs, SCIGroupVolume>(this)
			{
				EventId = sclib.SCIGROUPVOLUME_ONOUTPUTMODECHANGED_EVENT,
				GenerateEventArgs = this.GenerateOutputModeChangedEventArgs,
				ShouldSendOnSubscribe = true,
			};
			this.AddEventWrapper(this.OutputModeChanged);

			this.GroupChanged = new EventWrapper<VolumeEventArgs, SCIGroupVolume>(this)
			{
				EventId = sclib.SCIGROUPVOLUME_ONZONEGROUPCHANGED_EVENT,
				GenerateEventArgs = this.GenerateGroupChangedEventArgs,
				ShouldSendOnSubscribe = true,
			};
			this.AddEventWrapper(this.GroupChanged);
		}

		private void ContractInvariants()
		{
		}
		#endregion

		#region Public Events

		public EventWrapper<VolumeEventArgs, SCIGroupVolume> VolumeChanged { get; private set; }
		public EventWrapper<VolumeEventArgs, SCIGroupVolume> MuteChanged { get; private set; }
		public EventWrapper<VolumeEventArgs, SCIGroupVolume> OutputModeChanged { get; private set; }
		public EventWrapper<VolumeEventArgs, SCIGroupVolume> GroupChanged { get; private set; }


		#endregion

		#region Event Sinking
		protected override void Subscribe(SCIGroupVolume sender)
		{
			sender.subscribe(this);
		}

		protected override void Unsubscribe(SCIGroupVolume sender)
		{
			sender.unsubscribe(this);
		}

		protected VolumeEventArgs GenerateVolumeChangedEventArgs(SCIGroupVolume sender)
		{
			if (sender == null)
			{
				throw new InvalidOperationException("No sender passed into generate event args");
			}

			// The group's own volume is exposed as a device volume under a reserved id. Without it
			// there is nothing to report for the group, so generation fails with
			// InvalidOperationException.
			SCIDeviceVolume sciGroupVolume = sender.getDeviceVolume(Welratra.SCLib.Interop.sclib.SCIGROUPVOLUME_GROUPID);
			if (sciGroupVolume == null)
			{
				throw new InvalidOperationException("Could not find the group volume.");
			}

			VolumeEventArgs volumeEventArgs = new VolumeEventArgs()
			{
				Group = new DeviceVolumeInformation()
				{
					GroupVolume = sender,
					DeviceVolume = sciGroupVolume,
					Volume = sciGroupVolume.getVolume(),
				},
			};

			// Null entries in the member enumeration are skipped, so Devices can hold fewer
			// entries than the enumeration yields.
			Collection<SCIDeviceVolume> devices = new Collection<SCIDeviceVolume>(sender.getDeviceVolumesEnum());
			foreach (SCIDeviceVolume deviceVolume in devices)
			{
				if (deviceVolume != null)
				{
					// Only DeviceVolume, Device and Volume are set here. Mute and output mode keep
					// their default values and carry no meaning for this event.
					volumeEventArgs.Devices.Add(new DeviceVolumeInformation()
					{
						DeviceVolume = deviceVolume,
						Device = this.household.lookupDevice(deviceVolume.getDeviceID()),
						Volume = deviceVolume.getVolume(),
					});
				}
			}

			return volumeEventArgs;
		}

		/// <summary>
		/// Same shape as the volume generator, but it fills IsMuted instead of Volume on the group
		/// and on each device.
		/// </summary>
		protected VolumeEventArgs GenerateMuteChangedEventArgs(SCIGroupVolume sender)
		{
			if (sender == null)
			{
				throw new InvalidOperationException("No sender passed into generate event args");
			}

			SCIDeviceVolume sciGroupVolume = sender.getDeviceVolume(Welratra.SCLib.Interop.sclib.SCIGROUPVOLUME_GROUPID);
			if (sciGroupVolume == null)
			{
				throw new InvalidOperationException("Could not find the group volume.");
			}

			VolumeEventArgs volumeEventArgs = new VolumeEventArgs()
			{
				Group = new DeviceVolumeInformation()
				{
					GroupVolume = sender,
					DeviceVolume = sciGroupVolume,
					IsMuted = sciGroupVolume.isMuted(),
				},
			};

			Collection<SCIDeviceVolume> devices = new Collection<SCIDeviceVolume>(sender.getDeviceVolumesEnum());
			foreach (SCIDeviceVolume deviceVolume in devices)
			{
				if (deviceVolume != null)
				{
					volumeEventArgs.Devices.Add(new DeviceVolumeInformation()
					{
						DeviceVolume = deviceVolume,
						Device = this.household.lookupDevice(deviceVolume.getDeviceID()),
						IsMuted = deviceVolume.isMuted(),
					});
				}
			}

			return volumeEventArgs;
		}

		/// <summary>
		/// Also reads the group volume mode, which GroupVolumeItem uses to decide whether the group
		/// is fixed or individual-only. Member entries get only their own output mode.
		/// </summary>
		protected VolumeEventArgs GenerateOutputModeChangedEventArgs(SCIGroupVolume sender)
		{
			if (sender == null)
			{
				throw new InvalidOperationException("No sender passed into generate event args");
			}

			SCIDeviceVolume sciGroupVolume = sender.getDeviceVolume(Welratra.SCLib.Interop.sclib.SCIGROUPVOLUME_GROUPID);
			if (sciGroupVolume == null)
			{
				throw new InvalidOperationException("Could not find the group volume.");
			}

			VolumeEventArgs volumeEventArgs = new VolumeEventArgs()
			{
				Group = new DeviceVolumeInformation()
				{
					GroupVolume = sender,
					DeviceVolume = sciGroupVolume,
					OutputMode = sciGroupVolume.outputMode(),
					GroupVolumeMode = sender.getGroupVolumeMode(),
				},
			};

			Collection<SCIDeviceVolume> devices = new Collection<SCIDeviceVolume>(sender.getDeviceVolumesEnum());
			foreach (SCIDeviceVolume deviceVolume in devices)
			{
				if (deviceVolume != null)
				{
					volumeEventArgs.Devices.Add(new DeviceVolumeInformation()
					{
						DeviceVolume = deviceVolume,
						Device = this.household.lookupDevice(deviceVolume.getDeviceID()),
						OutputMode = deviceVolume.outputMode(),
					});
				}
			}

			return volumeEventArgs;
		}

		/// <summary>
		/// Reads every field the other three generators read, group mode included, giving a full
		/// snapshot of the group and its members.
		/// </summary>
		protected VolumeEventArgs GenerateGroupChangedEventArgs(SCIGroupVolume sender)
		{
			if (sender == null)
			{
				throw new InvalidOperationException("No sender passed into generate event args");
			}

			SCIDeviceVolume sciGroupVolume = sender.getDeviceVolume(Welratra.SCLib.Interop.sclib.SCIGROUPVOLUME_GROUPID);
			if (sciGroupVolume == null)
			{
				throw new InvalidOperationException("Could not find the group volume.");
			}

			VolumeEventArgs volumeEventArgs = new VolumeEventArgs()
			{
				Group = new DeviceVolumeInformation()
				{
					GroupVolume = sender,
					DeviceVolume = sciGroupVolume,
					Volume = sciGroupVolume.getVolume(),
					GroupVolumeMode = sender.getGroupVolumeMode(),
					IsMuted = sciGroupVolume.isMuted(),
					OutputMode = sciGroupVolume.outputMode(),
				},
			};

			Collection<SCIDeviceVolume> devices = new Collection<SCIDeviceVolume>(sender.getDeviceVolumesEnum());
			foreach (SCIDeviceVolume deviceVolume in devices)
			{
				if (deviceVolume != null)
				{
					volumeEventArgs.Devices.Add(new DeviceVolumeInformation()
					{
						DeviceVolume = deviceVolume,
						Device = this.household.lookupDevice(deviceVolume.getDeviceID()),
						Volume = deviceVolume.getVolume(),
						IsMuted = deviceVolume.isMuted(),
						OutputMode = deviceVolume.outputMode(),
					});
				}
			}

			return volumeEventArgs;
		}
		#endregion
	}
}
