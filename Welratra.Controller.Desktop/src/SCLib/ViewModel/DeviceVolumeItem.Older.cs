/*
 * Mirrors one device's volume, mute and output mode as bindable properties and forwards user
 * changes back to the device volume object. The three On...Changed handlers take a
 * DeviceVolumeInformation snapshot, keep its device volume object for later commands and update
 * the properties. Each setter raises PropertyChanged for itself and for the computed properties
 * that depend on it. Commands come in CanExecute/Executed pairs, and the mute and volume Executed
 * methods throw InvalidOperationException when no device volume object has been received. A volume
 * drag goes through UIVolume, which opens a change session on its first value;
 * EndVolumeChangeExecuted closes it.
 */
namespace Welratra.Controller.Desktop.SCLib.ViewModel
{
    using System;
    using Welratra.Controller.Common.Framework;
    using Welratra.Controller.Desktop.Actions;
    using Welratra.SCLib.Interop;
    using System.ComponentModel;

    /// <summary>
    /// Volume information for a device
    /// </summary>
    public class DeviceVolumeItem : INotifyPropertyChanged
    {
        /// <summary>
        /// Upper bound for levels sent to the device; UIVolume and VolumeChangeExecuted clamp to 0
        /// and this value.
        /// </summary>
        public const int MaxVolume = 100;
        public const int MinVolume = 0;
        /// <summary>
        /// Starts true so mute and volume controls stay disabled until OnOutputModeChanged reports
        /// a known output mode.
        /// </summary>
        bool isUnknownState = true;

        /// <summary>
        /// Device volume object from the latest change event; it is null until one arrives, and
        /// every mute and volume command checks it before sending.
        /// </summary>
        private SCIDeviceVolume deviceVolume;
        /// <summary>
        /// Handlers only record state reported by the device; they set Volume rather than UIVolume,
        /// so nothing is sent back. The device name is refreshed only when the snapshot carries a
        /// device.
        /// </summary>
        public virtual void OnVolumeChanged(DeviceVolumeInformation information)
        {
            deviceVolume = information.DeviceVolume;
            Volume = information.Volume;
            if (information.Device != null)
            {
                DeviceName = information.Device.getTitle();
            }
        }
        public virtual void OnMuteChanged(DeviceVolumeInformation information)
        {
            deviceVolume = information.DeviceVolume;
            IsMuted = information.IsMuted;
            if (information.Device != null)
            {
                DeviceName = information.Device.getTitle();
            }
        }
        public virtual void OnOutputModeChanged(DeviceVolumeInformation information)
        {
            deviceVolume = information.DeviceVolume;
            // All three flags come from the same mode value, so at most one is true; eUnknown
            // disables mute and volume through IsMuteEnabled and IsVolumeEnabled.
            IsUnknownState = information.OutputMode == SCIDeviceOutputMode.eUnknown;
            IsFixed = information.OutputMode == SCIDeviceOutputMode.eFixed;
            IsHeadphones = information.OutputMode == SCIDeviceOutputMode.eHeadphones;
            if (information.Device != null)
            {
                DeviceName = information.Device.getTitle();
            }
        }

        private int volume;

        public int Volume 
        { 
            get 
            {
                return volume;
            }
            set
            {
                if (volume != value)
                {
                    volume = value;
                    OnPropertyChanged("Volume");
                    // UIVolume reads Volume, so bindings to it are refreshed here too.
                    OnPropertyChanged("UIVolume");
                }
            }
        }

        /// <summary>
        /// Setter for user input. The first value of a drag opens a change session through
        /// BeginVolumeChangeExecuted, and later values skip that step until EndVolumeChangeExecuted
        /// clears IsVolumeChanging. The value is clamped, so 130 becomes 100 and -4 becomes 0, then
        /// stored and sent to the device. A change that is not allowed throws instead of being
        /// ignored.
        /// </summary>
        public int UIVolume
        {
            get { return Volume; }
            set
            {
                if (!IsVolumeChanging)
                {
                    if (!BeginVolumeChangeCanExecute())
                    {
                        throw new InvalidOperationException("Volume change is not allowed at this time.");
                    }
                    BeginVolumeChangeExecuted();
                }
                if (value < 0)
                {
                    value = 0;
                }
                if (value > MaxVolume)
                {
                    value = MaxVolume;
                }

                if (!VolumeChangeCanExecute(value))
                {
                    throw new InvalidOperationException("Volume change is not allowed at this time.");
                }

                // Stored before sending, so bound controls show the new level at once instead of
                // waiting for the device's next volume event.
                Volume = value;
                VolumeChangeExecuted(Volume);
            }
        }

        private bool isFixed;
        public bool IsFixed
        {
            get
            {
                return isFixed;
            }
            set
            {
                if (isFixed != value)
                {
                    isFixed = value;
                    OnPropertyChanged("IsFixed");
                    // Fixed output disables the volume control, so IsVolumeEnabled is notified as
                    // well.
                    OnPropertyChanged("IsVolumeEnabled");
                }
            }
        }

        private bool isMuted;
        public bool IsMuted
        {
            get
            {
                return isMuted;
            }

            set
            {
                if (isMuted != value)
                {
                    isMuted = value;
                    OnPropertyChanged("IsMuted");
                    OnPropertyChanged("NextGroupMuteStateKey");
                    OnPropertyChanged("NextMuteStateKey");
                }
            }
        }

        /// <summary>
        /// Resource key naming the action a mute toggle would take: unmute while muted, mute
        /// otherwise.
        /// </summary>
        public string NextMuteStateKey
        {
            get
            {
                return isMuted ? "NEXT_MUTE_STATE_UNMUTE_FORMAT"
                               : "NEXT_MUTE_STATE_MUTE_FORMAT";
            }
        }

        public bool IsUnknownState
        {
            get { return isUnknownState; }
            set
            {
                if (isUnknownState != value)
                {
                    isUnknownState = value;
                    OnPropertyChanged("IsUnknownState");
                    OnPropertyChanged("IsMuteEnabled");
                    OnPropertyChanged("IsVolumeEnabled");
                }
            }
        }
        bool isHeadphones;
        public bool IsHeadphones
        {
            get
            {
                return isHeadphones;
            }
            set
            {
                if (isHeadphones != value)
                {
                    isHeadphones = value;
                    OnPropertyChanged("IsHeadphones");
                }
            }
        }

        /// <summary>
        /// Virtual so derived items can add conditions; the setters of the properties read here
        /// raise its notification.
        /// </summary>
        public virtual bool IsMuteEnabled
        {
            get
            {
                return !IsUnknownState;
            }
        }

        /// <summary>
        /// Needs a known output mode that is not fixed; GroupVolumeItem also requires that the
        /// group not be individual-only.
        /// </summary>
        public virtual bool IsVolumeEnabled
        {
            get
            {
                return !IsUnknownState && !IsFixed;
            }
        }

        /// <summary>
        /// True between BeginVolumeChangeExecuted and EndVolumeChangeExecuted; UIVolume uses it so
        /// that only the first value of a drag opens a session.
        /// </summary>
        private bool isVolumeChanging;
        public bool IsVolumeChanging
        {
            get
            {
                return isVolumeChanging;
            }
            set
            {
                if (isVolumeChanging != value)
                {
                    isVolumeChanging = value;
                    OnPropertyChanged("IsVolumeChanging");
                }
            }
        }

        private string deviceName;
        public string DeviceName
        {
            get
            {
                return deviceName;
            }
            set
            {
                if (deviceName != value)
                {
                    deviceName = value;
                    OnPropertyChanged("DeviceName");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(string propertyName)
        {
            // The delegate is copied first, so a handler removed between the null check and the
            // call cannot cause a null invocation.
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Toggle, set and set-opposite mute share one condition: a device volume object must be
        /// known and the output mode must not be unknown.
        /// </summary>
        public bool ToggleMuteCanExecute()
        {
            if (deviceVolume == null)
            {
                return false;
            }
            return IsMuteEnabled;
        }
        public void ToggleMuteExecuted()
        {
            if (!IsMuteEnabled)
            {
                throw new InvalidOperationException("ToggleMuteExecuted when it cannot execute.");
            }
            if (deviceVolume == null)
            {
                throw new InvalidOperationException("ToggleMuteExecuted when it cannot execute.");
            }
            deviceVolume.setMute(IsMuted);
        }
        public bool SetMuteCanExecute()
        {
            if (deviceVolume == null)
            {
                return false;
            }
            return IsMuteEnabled;
        }
        public void SetMuteExecuted()
        {
            if (!IsMuteEnabled)
            {
                throw new InvalidOperationException("SetMuteExecuted when it cannot execute");
            }
            if (deviceVolume == null)
            {
                throw new InvalidOperationException("SetMuteExecuted when it cannot execute");
            }
            // Always mutes, whatever the current state.
            deviceVolume.setMute(true);
        }
        public bool SetOppositeMuteCanExecute()
        {
            if (deviceVolume == null)
            {
                return false;
            }
            return IsMuteEnabled;
        }
        public void SetOppositeMuteExecuted()
        {
            if (!IsMuteEnabled)
            {
                throw new InvalidOperationException("SetOppositeMuteExecuted when it cannot execute.");
            }
            if (deviceVolume == null)
            {
                throw new InvalidOperationException("SetOppositeMuteExecuted when it cannot execute.");
            }
            // Sends the inverse of the last reported mute state; IsMuted itself changes only when
            // the device reports back through OnMuteChanged.
            deviceVolume.setMute(!IsMuted);
        }
        /// <summary>
        /// The requested level does not affect the result; only a known device volume object and
        /// IsVolumeEnabled do.
        /// </summary>
        public bool VolumeChangeCanExecute(int absoluteVolume)
        {
            if (deviceVolume == null)
            {
                return false;
            }
            return IsVolumeEnabled;
        }
        public void VolumeChangeExecuted(int absoluteVolume)
        {
            if (deviceVolume == null)
            {
                throw new InvalidOperationException("VolumeChangeExecuted when it cannot execute.");
            }
            // Clamped again because this method can also be called directly, not only through
            // UIVolume; for example 150 becomes 100.
            if (absoluteVolume > MaxVolume)
            {
                absoluteVolume = MaxVolume;
            }
            if (absoluteVolume < 0)
            {
                absoluteVolume = 0;
            }
            deviceVolume.setAbsoluteVolume(absoluteVolume);
        }
        /// <summary>
        /// Unlike the mute and volume CanExecute methods, this one does not check for a device
        /// volume object; GroupVolumeItem's override adds a group volume check.
        /// </summary>
        public virtual bool BeginVolumeChangeCanExecute()
        {
            return IsVolumeEnabled;
        }
        public virtual void BeginVolumeChangeExecuted()
        {
            IsVolumeChanging = true;
        }
        public bool EndVolumeChangeCanExecute()
        {
            return IsVolumeEnabled;
        }
        /// <summary>
        /// Only clears the session flag; nothing is sent to the device here.
        /// </summary>
        public void EndVolumeChangeExecuted()
        {
            IsVolumeChanging = false;
        }
    }
}
