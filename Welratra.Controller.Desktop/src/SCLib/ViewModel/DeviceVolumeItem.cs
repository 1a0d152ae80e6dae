/*
 * Holds one audio device's volume, mute and output-mode state for data binding, and turns user
 * actions into calls on the native device volume object. The On...Changed handlers cache the
 * incoming device volume and copy its values into notifying properties, which also re-announce
 * dependent properties such as IsVolumeEnabled. Commands come in CanExecute/Executed pairs. A
 * volume drag runs BeginVolumeChange, then repeated UIVolume sets, then EndVolumeChange, with
 * IsVolumeChanging marking that span. The mute and volume-change commands cannot run until a
 * handler has supplied a device volume.
 */
namespace Welratra.Controller.Desktop.SCLib.ViewModel
{
	using System;
	using System.ComponentModel;
	using Welratra.SCLib.Interop;

	public class DeviceVolumeItem : INotifyPropertyChanged
	{
		public const int MaxVolume = 100;
		public const int MinVolume = 0;
		/// <summary>
		/// Set only by the On...Changed handlers. It stays null until the first one runs, which
		/// keeps the mute and volume-change commands disabled and the automation names empty.
		/// </summary>
		private SCIDeviceVolume deviceVolume = null;
		private int volume;
		private bool isFixed = false;
		private bool isMuted = false;
		/// <summary>
		/// Starts true so the item counts as being in an unknown state until an output mode has
		/// been reported.
		/// </summary>
		private bool isUnknownState = true;
		private bool isHeadphones = false;
		private bool isVolumeChanging = false;
		private string deviceName;

		public virtual void OnVolumeChanged(DeviceVolumeInformation information)
		{
			// Caching the device volume here is what lets the commands and automation names work.
			// The two automation names are re-raised because they are computed from it rather than
			// stored.
			this.deviceVolume = information.DeviceVolume;
			this.Volume = information.Volume;
			if (information.Device != null)
			{
				this.DeviceName = information.Device.getTitle();
			}
			this.OnPropertyChanged("AutomationVolumeName");
			this.OnPropertyChanged("AutomationMuteName");
		}

		public virtual void OnMuteChanged(DeviceVolumeInformation information)
		{
			this.deviceVolume = information.DeviceVolume;
			this.IsMuted = information.IsMuted;
			if (information.Device != null)
			{
				this.DeviceName = information.Device.getTitle();
			}
		}

		public virtual void OnOutputModeChanged(DeviceVolumeInformation information)
		{
			this.deviceVolume = information.DeviceVolume;
			// All three flags compare the same single mode, so at most one ends up true; any other
			// mode clears all three.
			this.IsUnknownState = information.OutputMode == SCIDeviceOutputMode.SCI_DEVICEVOLUME_OUTPUT_UNKNOWN;
			this.IsFixed = information.OutputMode == SCIDeviceOutputMode.SCI_DEVICEVOLUME_OUTPUT_FIXED;
			this.IsHeadphones = information.OutputMode == SCIDeviceOutputMode.SCI_DEVICEVOLUME_OUTPUT_HEADPHONES;
			if (information.Device != null)
			{
				this.DeviceName = information.Device.getTitle();
			}
		}

		#region PropertyChanged Stuff
		public event PropertyChangedEventHandler PropertyChanged;
		protected void OnPropertyChanged(string propertyName)
		{
			if (this.PropertyChanged != null)
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		#region NotificationProperties
		public int Volume
		{
			get
			{
				return this.volume;
			}
			set
			{
				if (this.volume != value)
				{
					this.volume = value;
					this.OnPropertyChanged("Volume");
					// UIVolume simply returns Volume, so bindings on it must be told about the
					// change as well.
					this.OnPropertyChanged("UIVolume");
				}
			}
		}

		public int UIVolume
		{
			get
			{
				return this.Volume;
			}
			// A UI set opens a volume change if none is open, clamps the value to
			// MinVolume..MaxVolume (130 becomes 100, -5 becomes 0), stores it and sends it to the
			// device. It throws InvalidOperationException when volume is disabled, for example on
			// fixed output, or when no device volume has arrived yet. The change stays open
			// afterwards until EndVolumeChangeExecuted closes it.
			set
			{
				// Begin volume change if we haven't.
				if (!this.IsVolumeChanging)
				{
					if (!this.BeginVolumeChangeCanExecute())
					{
						throw new InvalidOperationException("Volume change is not allowed at this time.");
					}
					this.BeginVolumeChangeExecuted();
				}

				// Validate the value
				if (value < DeviceVolumeItem.MinVolume)
				{
					value = DeviceVolumeItem.MinVolume;
				}
				if (value > DeviceVolumeItem.MaxVolume)
				{
					value = DeviceVolumeItem.MaxVolume;
				}

				// Change the volume.
				if (!this.VolumeChangeCanExecute(value))
				{
					throw new InvalidOperationException("Volume change is not allowed at this time.");
				}
				// Volume is stored before the device call, so if that call fails the local value
				// has already changed.
				this.Volume = value;
				this.VolumeChangeExecuted(this.Volume);
			}
		}

		public bool IsFixed
		{
			get
			{
				return this.isFixed;
			}
			set
			{
				if (isFixed != value)
				{
					this.isFixed = value;
					this.OnPropertyChanged("IsFixed");
					this.OnPropertyChanged("IsVolumeEnabled");
				}
			}
		}

		public bool IsMuted
		{
			get
			{
				return this.isMuted;
			}
			set
			{
				if (this.isMuted != value)
				{
					this.isMuted = value;
					this.OnPropertyChanged("IsMuted");
					this.OnPropertyChanged("NextGroupMuteStateKey");
					this.OnPropertyChanged("NextMuteStateKey");
				}
			}
		}

		/// <summary>
		/// Returns the resource key for the action the mute control would perform next: the unmute
		/// key while muted, otherwise the mute key.
		/// </summary>
		public string NextMuteStateKey
		{
			get
			{
				if (this.isMuted)
				{
					return "NEXT_MUTE_STATE_UNMUTE_FORMAT";
				}
				return "NEXT_MUTE_STATE_MUTE_FORMAT";
			}
		}
		
		public bool IsUnknownState
		{
			get
			{
				return this.isUnknownState;
			}
			set
			{
				if (this.isUnknownState != value)
				{
					this.isUnknownState = value;
					this.OnPropertyChanged("IsUnknownState");
					this.OnPropertyChanged("IsMuteEnabled");
					this.OnPropertyChanged("IsVolumeEnabled");
				}
			}
		}

		public bool IsHeadphones
		{
			get
			{
				return this.isHeadphones;
			}
			set
			{
				if (this.isHeadphones != value)
				{
					this.isHeadphones = value;
					this.OnPropertyChanged("IsHeadphones");
				}
			}
		}

		public virtual bool IsMuteEnabled
		{
			get 
			{ 
				return true;
			}
		}

		public virtual bool IsVolumeEnabled
		{
			get
			{
				return !this.IsFixed;
			}
		}

		public virtual string AutomationVolumeName 
		{
			get
			{
				return getAutomationNameWithPostfix("AutomationVolume");
			}
		}

		public virtual string AutomationMuteName 
		{
			get
			{
				return getAutomationNameWithPostfix("AutomationMute");
			}
		}

		/// <summary>
		/// Builds the accessible name from the device title plus a localized suffix looked up by
		/// key. It returns an empty string when there is no device volume, and the bare title when
		/// the resource finder can't be reached through the listener's root chain. A missing or
		/// non-string resource becomes null, which string.Format renders as empty, leaving the
		/// title followed by a space.
		/// </summary>
		private string getAutomationNameWithPostfix(string postfix) 
		{
			if (this.deviceVolume != null )
			{
				string deviceName = this.deviceVolume.getPresentationText(SCIDeviceVolume.PresentationTextType.DEVICE_TITLE);

				System.Windows.FrameworkElement res = null;
				if (Listener.Singleton.Root != null &&
					Listener.Singleton.Root.Household != null &&
					Listener.Singleton.Root.Household.CurrentZoneGroupViewModel != null) 
				{
					res = Listener.Singleton.Root.Household.CurrentZoneGroupViewModel.ResourceFinder;
				}

				if (res != null) 
				{
					return string.Format("{0} {1}", deviceName, res.TryFindResource(postfix) as string);
				} 
				else 
				{ 
					return deviceName;
				}
			} 

			return string.Empty;
		}
		
		public bool IsVolumeChanging
		{
			get
			{
				return this.isVolumeChanging;
			}
			set
			{
				if (this.isVolumeChanging != value)
				{
					this.isVolumeChanging = value;
					this.OnPropertyChanged("IsVolumeChanging");
				}
			}
		}

		public string DeviceName
		{
			get
			{
				return this.deviceName;
			}
			set
			{
				if (this.deviceName != value)
				{
					this.deviceName = value;
					this.OnPropertyChanged("DeviceName");
				}
			}
		}
		#endregion
		#endregion

		#region Commands
		public bool ToggleMuteCanExecute()
		{
			if (this.deviceVolume == null)
			{
				return false;
			}
			return this.IsMuteEnabled;
		}

		public void ToggleMuteExecuted()
		{
			if (!this.IsMuteEnabled)
			{
				throw new InvalidOperationException("ToggleMuteExecuted when it cannot execute.");
			}
			if (this.deviceVolume == null)
			{
				throw new InvalidOperationException("ToggleMuteExecuted when it cannot execute.");
			}
			this.deviceVolume.setMute(this.IsMuted);
		}

		public bool SetMuteCanExecute()
		{
			if (this.deviceVolume == null)
			{
				return false;
			}
			return this.IsMuteEnabled;
		}

		public void SetMuteExecuted()
		{
			if (!this.IsMuteEnabled)
			{
				throw new InvalidOperationException("SetMuteExecuted when it cannot execute");
			}
			if (this.deviceVolume == null)
			{
				throw new InvalidOperationException("SetMuteExecuted when it cannot execute");
			}
			this.deviceVolume.setMute(true);
		}

		public bool SetOppositeMuteCanExecute()
		{
			if (this.deviceVolume == null)
			{
				return false;
			}
			return this.IsMuteEnabled;
		}

		public void SetOppositeMuteExecuted()
		{
			if (!this.IsMuteEnabled)
			{
				throw new InvalidOperationException("SetOppositeMuteExecuted when it cannot execute.");
			}
			if (this.deviceVolume == null)
			{
				throw new InvalidOperationException("SetOppositeMuteExecuted when it cannot execute.");
			}
			this.deviceVolume.setMute(!this.IsMuted);
		}

		public bool VolumeChangeCanExecute(int absoluteVolume)
		{
			if (this.deviceVolume == null)
			{
				return false;
			}
			return this.IsVolumeEnabled;
		}

		/// <summary>
		/// Clamps again because this can be called directly, not only through UIVolume; a value of
		/// 250 is sent to the device as 100.
		/// </summary>
		public void VolumeChangeExecuted(int absoluteVolume)
		{
			if (this.deviceVolume == null)
			{
				throw new InvalidOperationException("VolumeChangeExecuted when it cannot execute.");
			}
			if (absoluteVolume > DeviceVolumeItem.MaxVolume)
			{
				absoluteVolume = DeviceVolumeItem.MaxVolume;
			}
			if (absoluteVolume < DeviceVolumeItem.MinVolume)
			{
				absoluteVolume = DeviceVolumeItem.MinVolume;
			}
			this.deviceVolume.setAbsoluteVolume(absoluteVolume);
		}

		public virtual bool BeginVolumeChangeCanExecute()
		{
			return this.IsVolumeEnabled;
		}

		/// <summary>
		/// Virtual so that a group item can add its own preparation. UIVolume calls it only when no
		/// change is already open, so it runs once per drag.
		/// </summary>
		public virtual void BeginVolumeChangeExecuted()
		{
			this.IsVolumeChanging = true;
		}

		public bool EndVolumeChangeCanExecute()
		{
			return this.IsVolumeEnabled;
		}

		public void EndVolumeChangeExecuted()
		{
			this.IsVolumeChanging = false;
		}
		#endregion
	}
}
