/*
 * Extends the device volume item with the group volume object and group volume mode, so that a
 * group's volume can be shown and adjusted as one. Each handler first runs the device logic and
 * then stores the group volume object from the same snapshot. Starting a volume change also asks
 * the group volume object to prepare for adjustments. Volume is disabled when the group mode is
 * fixed or individual-only.
 */
namespace Welratra.Controller.Desktop.SCLib.ViewModel
{
    using System;

    using Welratra.SCLib.Interop;
    using Welratra.Controller.Common.Framework;
    using Welratra.Controller.Desktop.Actions;

    /// <summary>
    /// Volume information for a group
    /// </summary>
    public class GroupVolumeItem : DeviceVolumeItem
    {
        SCIGroupVolume groupVolume;
        public override void OnVolumeChanged(DeviceVolumeInformation information)
        {
            base.OnVolumeChanged(information);
            groupVolume = information.GroupVolume;
        }
        public override void OnMuteChanged(DeviceVolumeInformation information)
        {
            base.OnMuteChanged(information);
            groupVolume = information.GroupVolume;
        }
        public override void OnOutputModeChanged(DeviceVolumeInformation information)
        {
            base.OnOutputModeChanged(information);
            groupVolume = information.GroupVolume;
            // Overrides the IsFixed value that the base set from the device output mode, so the
            // group mode decides. For example, a fixed device output in a group that is not fixed
            // leaves IsFixed false.
            IsFixed = information.GroupVolumeMode == SCIGroupVolumeMode.eFixed;
            IsIndividualOnly = information.GroupVolumeMode == SCIGroupVolumeMode.eIndividualOnly;
        }

        private bool isIndividualOnly;
        public bool IsIndividualOnly
        {
            get
            {
                return isIndividualOnly;
            }
            set
            {
                if (isIndividualOnly != value)
                {
                    isIndividualOnly = value;
                    OnPropertyChanged("IsIndividualOnly");
                    OnPropertyChanged("IsMuteEnabled");
                    OnPropertyChanged("IsVolumeEnabled");
                }
            }
        }

        public override bool IsVolumeEnabled
        {
            get
            {
                // Adds the individual-only group mode to the base conditions of a known output
                // mode that is not fixed.
                return base.IsVolumeEnabled && !IsIndividualOnly;
            }
        }

        /// <summary>
        /// A group volume object must be known in addition to the base volume-enabled condition.
        /// </summary>
        public override bool BeginVolumeChangeCanExecute()
        {
            if (groupVolume == null)
            {
                return false;
            }
            return base.BeginVolumeChangeCanExecute();
        }
        public override void BeginVolumeChangeExecuted()
        {
            // Runs after the base sets IsVolumeChanging. Because UIVolume begins a session only
            // when none is open, prepareForGroupVolumeAdjustments is called once per drag.
            base.BeginVolumeChangeExecuted();
            if (groupVolume == null)
            {
                throw new InvalidOperationException("BeginVolumeChangeExecuted when it cannot execute.");
            }
            groupVolume.prepareForGroupVolumeAdjustments();
        }
    }
}
