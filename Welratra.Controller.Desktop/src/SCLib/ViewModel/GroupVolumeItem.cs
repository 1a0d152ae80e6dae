/*
 * Extends the device volume item to represent a whole group. Each handler also caches the native
 * group volume, and the group volume mode can further disable volume control. Starting a volume
 * change requires that a group volume has been received, and it also asks that group volume to
 * prepare for adjustments.
 */
namespace Welratra.Controller.Desktop.SCLib.ViewModel
{
	using Welratra.SCLib.Interop;
	using System;

	public class GroupVolumeItem : DeviceVolumeItem
	{
		private SCIGroupVolume groupVolume = null;
		private bool isIndividualOnly = false;

		public override void OnVolumeChanged(DeviceVolumeInformation information)
		{
			base.OnVolumeChanged(information);
			this.groupVolume = information.GroupVolume;
		}

		public override void OnMuteChanged(DeviceVolumeInformation information)
		{
			base.OnMuteChanged(information);
			this.groupVolume = information.GroupVolume;
		}

		public override void OnOutputModeChanged(DeviceVolumeInformation information)
		{
			base.OnOutputModeChanged(information);
			this.groupVolume = information.GroupVolume;
			// This replaces the fixed flag the base just set from the device output mode, so the
			// group mode decides. For example, a fixed device output with a non-fixed group mode
			// ends up as not fixed.
			this.IsFixed = information.GroupVolumeMode == SCIGroupVolumeMode.SCI_GROUPVOLUMEMODE_FIXED;
			this.IsIndividualOnly = information.GroupVolumeMode == SCIGroupVolumeMode.SCI_GROUPVOLUMEMODE_INDIVIDUAL_ONLY;
		}

		public bool IsIndividualOnly
		{
			get
			{
				return this.isIndividualOnly;
			}
			set
			{
				if (this.isIndividualOnly != value)
				{
					this.isIndividualOnly = value;
					this.OnPropertyChanged("IsIndividualOnly");
					this.OnPropertyChanged("IsMuteEnabled");
					this.OnPropertyChanged("IsVolumeEnabled");
				}
			}
		}

		public override bool IsVolumeEnabled
		{
			get
			{
				// Volume is enabled only when the group is neither fixed nor individual-only.
				return base.IsVolumeEnabled && !this.IsIndividualOnly;
			}
		}

		public override bool BeginVolumeChangeCanExecute()
		{
			if (this.groupVolume == null)
			{
				return false;
			}
			return base.BeginVolumeChangeCanExecute();
		}

		public override void BeginVolumeChangeExecuted()
		{
			base.BeginVolumeChangeExecuted();
			if (this.groupVolume == null)
			{
				throw new InvalidOperationException("BeginVolumeChangeExecuted when it cannot execute.");
			}
			this.groupVolume.prepareForGroupVolumeAdjustments();
		}
	}
}
