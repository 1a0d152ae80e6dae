/*
 * Backs the stereo pair page where the user picks the second device. Choosing an entry from
 * Devices sends that device's Id to the stereo pair wizard, and SetCurrentSelectedDevice
 * preselects an entry by Id. Devices must be filled before either is used, since both check
 * against the collection.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;

namespace Welratra.Controller.Desktop.SCLib.ViewModel.Wizard
{
    using Welratra.SCLib.Interop;
    using Welratra.Controller.Desktop.SCLib;
    using Welratra.Controller.Desktop.Utilities;
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// View model for the stereo pair secondary device selection page in the setup wizard
    /// </summary>
    public class StereoPairSelectOtherPageItem : BodyTextAndTitlePageItem
    {
        SCIStereoPairWizard wizard;
        ObservableCollection<DeviceItem> devices = new ObservableCollection<DeviceItem>();
        int selectedIndex = -1;

        public StereoPairSelectOtherPageItem(SCIStereoPairWizard wizard)
        {
            this.wizard = wizard;
        }

        public ObservableCollection<DeviceItem> Devices
        {
            get { return this.devices; }
        }

        public int SelectedIndex
        {
            get
            {
                return this.selectedIndex;
            }
            set
            {
                // Reselecting the current index does nothing, so the wizard is not told the same
                // device again.
                if (this.selectedIndex != value)
                {
                    // Range and null checks run before any state changes, so a throw leaves both
                    // the selection and the wizard untouched.
                    if (value < 0 || value >= this.Devices.Count)
                    {
                        throw new InvalidOperationException("Cannot set the selection outside the range of devices.");
                    }
                    DeviceItem device = this.Devices[value];
                    if (device == null)
                    {
                        throw new InvalidOperationException("Cannot set the selection, the device is null.");
                    }
                    this.selectedIndex = value;
                    this.wizard.setSecondDeviceID(device.Id);
                    OnPropertyChanged("SelectedIndex");
                }
            }
        }

        public void SetCurrentSelectedDevice(string deviceId)
        {
            if (this.Devices.Count ==0) {
                throw new InvalidOperationException("There should be at least one candidate device or the wizard should have punted us to an error state.");
            }
            // Scans from the end down to index 1. With devices A, B, C and Id B, it stops at 1.
            // With an unknown Id the loop ends at 0, so the first entry is selected whether or not
            // it matches. With duplicate Ids, the last match wins.
            int index = (this.Devices.Count - 1);
            while (index >0) {
                DeviceItem item = this.Devices[index];
                if ((item != null) && (item.Id == deviceId)) {
                    break;
                }
                index--;
            }
            this.SelectedIndex = index;
        }
    }
}
