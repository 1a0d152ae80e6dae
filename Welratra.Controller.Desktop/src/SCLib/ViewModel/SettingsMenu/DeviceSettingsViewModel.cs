/*
 * Presents device settings for a household. It browses a fixed root SCUri through a browse stack,
 * lists the devices found there in DeviceList, and shows the selected device in a
 * DeviceSettingsSubViewModel. Update or a change of RootSCUri calls Initialize, but only after the
 * tab has been selected or an earlier initialization has run. Initialize creates a new stack, and
 * its invalidation handler pops to the root and subscribes to BrowseChanged on the top data
 * source. BrowseChanged rebuilds the list, keeps the selection by SCUri, applies any pending
 * desired device, and pushes the chosen device onto the stack. IsModelValid is held false during
 * rebuilds so that selection pushes from bindings are ignored.
 */
using System.Collections.ObjectModel;
using System.Windows;
using Welratra.SCLib.Interop;
using System.Linq;
using System;
using System.Diagnostics.Contracts;
using Welratra.Controller.Desktop.SCLib;

namespace Welratra.Controller.Desktop.SCLib.ViewModel.SettingsMenu
{
    public class DeviceSettingsViewModel : AbstractViewModel<SCIHousehold>
    {
        [ContractInvariantMethod]
        private void ContractInvariants()
        {
            // The Code Contracts invariant says settingsVM is non-null for the object's whole
            // life, matching the Requires in the constructor.
            Contract.Invariant(settingsVM != null);
        }

        public DeviceSettingsViewModel(SettingsViewModel settingsVM)
        {
            Contract.Requires(settingsVM != null);
            this.settingsVM = settingsVM;
        }

        private SettingsViewModel settingsVM;

        /// <summary>
        /// Starts Collapsed; UpdateNoDevicesVisibility changes it only after initialization.
        /// </summary>
        private Visibility noDevicesVisibility = Visibility.Collapsed;
        
        private SCFixedSCUriID scuriBaseBrowse;
        /// <summary>
        /// Set by Initialize once a household exists. It gates later rebuilds in OnUpdated and the
        /// updates to NoDevicesVisibility.
        /// </summary>
        private bool initialized = false;
        private bool tabSelected = false;
        private string tabTitle;

        private SCIBrowseStackManager browseStack;
        /// <summary>
        /// Each sink is kept so its handler can be detached from the old stack or data source
        /// before a replacement is subscribed.
        /// </summary>
        private BrowseStackEventSink browseStackEventSink;

        private SCIBrowseDataSource browseDataSource;
        private BrowseDataSourceEventSink browseDataSourceEventSink;

        private SCIHousehold household;
                
        private ObservableCollection<BrowseItemWrapper> deviceList;

        private BrowseItemWrapper currentDevice;
        private DeviceSettingsSubViewModel deviceViewModel;

        /// <summary>
        /// Device id requested through SetDesiredDevice, held until a matching device appears in
        /// DeviceList.
        /// </summary>
        private string desiredDeviceId;
        /// <summary>
        /// Hint handed to the sub view model on its next creation or refresh, then cleared.
        /// </summary>
        private string tabHint;

        private Visibility visibility;

        private void OnUpdated()
        {
            // Rebuilding is deferred until the tab is first selected, so an unselected tab does no
            // browsing.
            if (initialized || tabSelected) Initialize();
        }

        private void Initialize()
        {
            if (household != null)
            {
                // IsModelValid is forced false during the rebuild so the SelectedDevice setter
                // ignores pushes caused by the cleared list. Its previous value is restored
                // afterwards.
                bool wasModelValid = IsModelValid;
                IsModelValid=false;
                RefreshBrowseStack();
                deviceViewModel.SetHousehold(household);
                IsModelValid = wasModelValid;
                initialized = true;
            }
        }

        public bool TabSelected
        {
            get
            {
                return tabSelected;
            }
            set
            {
                if (tabSelected != value)
                {
                    tabSelected = value;
                    this.OnPropertyChanged("TabSelected");
                    // Selecting the tab triggers the first Initialize; deselecting it leaves the
                    // loaded data in place.
                    if (tabSelected && !initialized)
                    {
                        Initialize();
                    }
                }

                // The reopen parameter is stashed on every assignment, even when the value is
                // unchanged.
                if ( settingsVM != null )
                {
                    settingsVM.StashReopenParameter();
                }
            }
        }
         
        #region Browse List
        private void RefreshBrowseStack()
        {
            // The selection is cleared and SelectedDevice raised before the list empties.
            currentDevice = null;
            this.OnPropertyChanged("SelectedDevice");
            ClearDeviceList();

            // Detaches from the old stack's sink before browseStack is replaced, so invalidations
            // of the old stack no longer reach this object.
            if (browseStackEventSink != null)
            {
                browseStackEventSink.BrowseInvalidated.Event -= this.BrowseStackInvalidated;
            }
            browseStack = household.createBrowseStackWithRoot(sclib.SCLibGetFixedSCUri(scuriBaseBrowse));

            // The first rebuild creates the sub view model with the new stack; later rebuilds hand
            // it the new stack.
            if (deviceViewModel == null)
            {
                CreateDevice();
            }
            else
            {
                deviceViewModel.SetBrowseStack(browseStack);
            }

            //add the new event handlers
            browseStackEventSink = new BrowseStackEventSink(browseStack);
            browseStackEventSink.BrowseInvalidated.Event += this.BrowseStackInvalidated;
            // Runs the invalidation path directly once, with zero levels invalidated, so the data
            // source and its BrowseChanged subscription are set up without waiting for an event.
            BrowseStackInvalidated(this, new BrowseStackEventArgs() { NumberOfStackLevelsInvalidated = 0, Sender = browseStack });

        }

        public SCFixedSCUriID RootSCUri
        {
            get
            {
                return scuriBaseBrowse;
            }
            set
            {
                if (scuriBaseBrowse != value)
                {
                    scuriBaseBrowse = value;
                    OnUpdated();
                }
            }
        }

        public string TabTitle
        {
            get
            {
                return tabTitle;
            }

            set
            {
                if (tabTitle != value)
                {
                    tabTitle = value;
                }
            }
        }

        public override void Update(SCIHousehold model)
        {
            // This is a reference comparison, so passing the same household again does nothing.
            // IsModelValid ends true even if it was false before.
            if (household != model)
            {
                IsModelValid = false;
                household = model;
                OnUpdated();
                IsModelValid = true;
            }
        }

        /// <summary>
        /// Detaches every handler and drops all references. Afterwards SetDesiredDevice throws, and
        /// Device returns null. Because initialized stays true, a later Update with a household
        /// rebuilds everything, including a new sub view model.
        /// </summary>
        public override void Invalidate()
        {
            IsModelValid = false;
            //remove event handlers
            if (browseStackEventSink != null)
            {
                browseStackEventSink.BrowseInvalidated.Event -= this.BrowseStackInvalidated;
            }

            if (browseDataSourceEventSink != null)
            {
                browseDataSourceEventSink.BrowseChanged.Event -= this.BrowseChanged;
            }

            currentDevice = null;
            ClearDeviceList();
            if (deviceViewModel != null)
            {
                deviceViewModel.Invalidate();
                deviceViewModel = null;
            }
            household = null;

            browseStack = null;
            browseStackEventSink = null;

            browseDataSource = null;
            browseDataSourceEventSink = null;
        }

        /// <summary>
        /// Each invalidation resets the stack to its root and subscribes to the root's top data
        /// source. The handler on the previous data source is removed first, so only one
        /// BrowseChanged subscription is active.
        /// </summary>
        private void BrowseStackInvalidated(object sender, BrowseStackEventArgs e)
        {
            bool wasModelValid = IsModelValid;
            IsModelValid = false;
            if (browseDataSourceEventSink != null)
            {
                browseDataSourceEventSink.BrowseChanged.Event -= this.BrowseChanged;
            }

            if (deviceViewModel != null)
            {
                deviceViewModel.Invalidate();
                OnPropertyChanged("Device");
            }

            PopStackToRoot();
            browseDataSource = browseStack.getTopDataSource();
            browseDataSourceEventSink = new BrowseDataSourceEventSink(browseDataSource);
            browseDataSourceEventSink.BrowseChanged.Event += this.BrowseChanged;
            IsModelValid = wasModelValid;
        }

        private void PopStackToRoot()
        {
            BrowseStackHelper.PopStackToRoot(browseStack);
        }

        private void ClearDeviceList()
        {
            // Each wrapper's BrowseItem is nulled before the list is cleared, so a wrapper still
            // referenced elsewhere no longer points at its browse item.
            foreach (var browseItemWrapper in DeviceList)
            {
                browseItemWrapper.BrowseItem = null;
            }
            DeviceList.Clear();
            this.OnPropertyChanged("DeviceList");
            UpdateNoDevicesVisibility();
        }

        
        /// <summary>
        /// Rebuilds the device list from the data source. Example: if device B was selected and the
        /// new result holds A, B and C, the loop finds B by its matching SCUri and reselects it. If
        /// B is gone, currentDevice stays null and the SelectedDevice getter later falls back to
        /// the first item.
        /// </summary>
        private void BrowseChanged(object sender, BrowseDataSourceEventArgs e)
        {
            if (e.Sender == null)
            {
                throw new InvalidOperationException("No sender on browse changed event.");
            }

            bool wasModelValid = IsModelValid;
            IsModelValid = false;

            var oldCurrentSCUri = currentDevice == null || currentDevice.BrowseItem == null ? null : currentDevice.BrowseItem.getSCUri();
            currentDevice = null;
            ClearDeviceList();

            // Items are gathered in a separate collection and swapped in with a single DeviceList
            // notification, rather than one collection change per item.
            ObservableCollection<BrowseItemWrapper> scratchDeviceList = new ObservableCollection<BrowseItemWrapper>();
            for (uint i = 0; i < e.NumberOfItems; ++i)
            {
                var item = new BrowseItemWrapper { BrowseItem = e.Sender.getItemAtIndex(i) };
                scratchDeviceList.Add(item);
                if (item.BrowseItem.getSCUri() == oldCurrentSCUri)
                {
                    currentDevice = item;
                }
            }

            deviceList = scratchDeviceList;
            this.OnPropertyChanged("DeviceList");

            UpdateNoDevicesVisibility();

            // When the list has items but the desired device is not among them, the request is
            // dropped. With an empty list the request stays pending for a later result.
            bool anyDevices = e.NumberOfItems != 0;
            updateOpenDevice(anyDevices);
            RefreshDeviceSettings();

            IsModelValid = wasModelValid;

        }

        public ObservableCollection<BrowseItemWrapper> DeviceList
        {
            get
            {
                if (deviceList == null)
                {
                    deviceList = new ObservableCollection<BrowseItemWrapper>();
                }
                return deviceList;
            }
        }

        /// <summary>
        /// Pops to the root, then pushes the selected device's SCUri, so the stack is at most the
        /// root plus one device level. The sub view model is then updated from that device's data
        /// source; without a selection it is only invalidated.
        /// </summary>
        private void RefreshDeviceSettings()
        {
            PopStackToRoot();
            if (currentDevice != null && currentDevice.BrowseItem != null)
            {
                browseStack.push(currentDevice.BrowseItem.getSCUri());
                var viewModel = CreateDevice();
                viewModel.Update(browseStack.getTopDataSource());               
            }
            else if (deviceViewModel != null)
            {
                deviceViewModel.Invalidate();
            }
            if ( settingsVM != null )
            {
                settingsVM.StashReopenParameter();
            }

            this.OnPropertyChanged("SelectedDevice");
            this.OnPropertyChanged("Device");
        }

        public DeviceSettingsSubViewModel Device
        {
            get
            {
                // When a stack and household exist, the getter creates the sub view model on
                // demand, which also consumes any pending tabHint.
                if (browseStack != null && household != null)
                {
                    return CreateDevice();
                }
                return deviceViewModel;
            }
        }

        /// <summary>
        /// One sub view model is reused. A pending tabHint is applied with false as the second
        /// argument and then cleared, so it is applied only once.
        /// </summary>
        private DeviceSettingsSubViewModel CreateDevice()
        {
            if (deviceViewModel == null)
            {
                deviceViewModel = new DeviceSettingsSubViewModel(browseStack, household, settingsVM);
            }
            if (tabHint != null)
            {
                deviceViewModel.SetTabHint(tabHint, false);
                tabHint = null;
            }
            return deviceViewModel;
        }

        public BrowseItemWrapper SelectedDevice
        {
            get
            {
                // The getter has a side effect. With no selection and a non-empty list, it selects
                // the first device, and when a stack and household exist it pushes that device and
                // refreshes the settings.
                if (currentDevice == null && DeviceList.Count > 0)
                {
                    currentDevice = DeviceList.ElementAt(0);
                    if (browseStack != null && household != null)
                    {
                        RefreshDeviceSettings();
                    }
                }
                return currentDevice;
            }
            set
            {
                // Changes are ignored while IsModelValid is false, as it is during list rebuilds.
                if (currentDevice != value && IsModelValid)
                {
                    currentDevice = value;
                    if (browseStack != null && household != null)
                    {
                        RefreshDeviceSettings();
                    }
                }
                if ( currentDevice != null && settingsVM != null )
                {
                    settingsVM.StashReopenParameter();
                }
            }
        }

        /// <summary>
        /// Throws ViewModelStateException before initialization or after Invalidate. If the device
        /// is listed and differs from the current one, it is selected and loaded. Otherwise the
        /// hint goes straight to the existing sub view model, or it waits in tabHint for
        /// CreateDevice. An unlisted device id stays pending until the next BrowseChanged.
        /// </summary>
        public void SetDesiredDevice(string deviceId, string extraHint)
        {
            if (browseStack == null)
            {
                throw new ViewModelStateException("No browse stack on set desired device.");
            }
            if (household == null)
            {
                throw new ViewModelStateException("No household on set desired device.");
            }
            this.desiredDeviceId = deviceId;
            this.tabHint = extraHint;
            if (updateOpenDevice())
            {
                RefreshDeviceSettings();
            }
            else
            {
                // Even if this isn't a new selected device, we might still need to update
                // the extra hint.
                if (currentDevice != null && currentDevice.BrowseItem != null && this.deviceViewModel != null)
                {
                    this.deviceViewModel.SetTabHint(this.tabHint, true);
                    this.tabHint = null;
                }
            }
        }

        /// <summary>
        /// Returns true only when the desired device is found and differs from the current
        /// selection. A found device clears the request either way.
        /// </summary>
        private bool updateOpenDevice(bool forceClear = false)
        {
            if (this.desiredDeviceId != null)
            {
                BrowseItemWrapper selected = null;
                foreach (var item in DeviceList)
                {
                    if (item != null && item.BrowseItem != null && sclib.SCLibGetDeviceIDFromDeviceSettingsSCUri(item.BrowseItem.getSCUri()) == desiredDeviceId)
                    {
                        selected = item;
                        break;
                    }
                }
                if (selected != null)
                {
                    desiredDeviceId = null;
                    if (currentDevice != selected)
                    {
                        this.currentDevice = selected;
                        return true;
                    }
                }
                else
                {
                    if (forceClear)
                    {
                        desiredDeviceId = null;
                    }
                }
            }
            return false;
            
        }

        /// <summary>
        /// The result is the device id alone, or hint~id. For example, hint h with id d gives h~d.
        /// Returns null when there is no sub view model or no device id.
        /// </summary>
        public string GetReopenParameter()
        {
            if (deviceViewModel == null)
            {
                return null;
            }
            string deviceId = sclib.SCLibGetDeviceIDFromDeviceSettingsSCUri(deviceViewModel.BaseBrowseSCUri);
            string tabHint = deviceViewModel.GetReopenTabHint();
            
            if(string.IsNullOrEmpty(deviceId))
            {
                return null;
            }
            if (string.IsNullOrEmpty(tabHint))
            {
                return deviceId;
            }
            return tabHint + "~" + deviceId;
        }


        #endregion

        public Visibility Visibility
        {
            get
            {
                return visibility;
            }
            set
            {
                if (visibility != value)
                {
                    visibility = value;
                    OnPropertyChanged("Visibility");
                }
            }
        }

        public Visibility NoDevicesVisibility
        {
            get
            {
                return noDevicesVisibility;
            }
            set
            {
                if (noDevicesVisibility != value)
                {
                    noDevicesVisibility = value;
                    OnPropertyChanged("NoDevicesVisibility");
                }
            }
        }

        private void UpdateNoDevicesVisibility()
        {
            // Before initialization the value stays at its Collapsed default, so the no-devices
            // message cannot show before any browse has run.
            if (initialized)
            {
                NoDevicesVisibility = (DeviceList != null && DeviceList.Count > 0) ? Visibility.Collapsed : Visibility.Visible;
            }
        }
    }
}
