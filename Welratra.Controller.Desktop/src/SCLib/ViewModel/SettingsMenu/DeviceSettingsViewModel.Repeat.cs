/*
 * This is a WPF view model for a device settings tab. It builds a browse stack on a household from
 * a fixed root SC URI, lists the root data source's items as devices, and drives one
 * DeviceSettingsSubViewModel for the selected device. Control flows from Update or TabSelected
 * into Initialize, then RefreshBrowseStack, then BrowseStackInvalidated, which subscribes to the
 * root data source. Each BrowseChanged rebuilds the list, restores or applies a selection, and
 * calls RefreshDeviceSettings to push that device onto the stack. Rebuild steps save IsModelValid,
 * set it false and restore it, so selection writes arriving mid-rebuild are ignored.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;

using Welratra.SCLib.Interop;
using Welratra.Controller.Desktop.SCLib;
using System.Windows;

namespace Welratra.Controller.Desktop.SCLib.ViewModel.SettingsMenu
{
    public class DeviceSettingsViewModel : AbstractViewModel<SCIHousehold>
    {
        private SettingsViewModel settingsVM = null;
        private Visibility noDevicesVisibility = Visibility.Collapsed;
        /// <summary>
        /// Root of the browse stack; changing it through RootSCUri rebuilds the stack only once the
        /// tab has been initialized or selected.
        /// </summary>
        private SCFixedSCUriID scuriBaseBrowse;
        /// <summary>
        /// Set only by Initialize once a household is present; it gates OnUpdated and
        /// UpdateNoDevicesVisibility.
        /// </summary>
        private bool initialized = false;
        private bool tabSelected = false;
        private string tabTitle = null;
        private SCIBrowseStackManager browseStack = null;
        private BrowseStackEventSink browseStackEventSink = null;
        private SCIBrowseDataSource browseDataSource = null;
        private BrowseDataSourceEventSink browseDataSourceEventSink = null;
        private SCIHousehold household = null;
        private ObservableCollection<BrowseItemWrapper> deviceList = null;
        /// <summary>
        /// The selected wrapper. Wrappers are recreated on every BrowseChanged, so the selection is
        /// carried across by SC URI, not by reference.
        /// </summary>
        private BrowseItemWrapper currentDevice = null;
        private DeviceSettingsSubViewModel deviceViewModel = null;
        /// <summary>
        /// Pending device id from SetDesiredDevice, kept until a list containing it arrives or a
        /// non-empty list without it arrives.
        /// </summary>
        private string desiredDeviceId = null;
        /// <summary>
        /// Pending tab hint, handed to the sub view model once and then set to null.
        /// </summary>
        private string tabHint = null;
        private Visibility visibility = Visibility.Visible;

        public DeviceSettingsViewModel(SettingsViewModel settingsVM)
        {
            this.settingsVM = settingsVM;
        }
        /// <summary>
        /// Work is deferred until the tab is first selected; after that, every household or root
        /// change rebuilds at once.
        /// </summary>
        private void OnUpdated()
        {
            if (initialized || tabSelected)
                Initialize();
        }
        private void Initialize()
        {
            // With no household nothing happens and initialized stays false, so a later Update
            // while the tab is selected retries through OnUpdated.
            if (household != null)
            {
                bool wasValid = this.IsModelValid;
                this.IsModelValid = false;
                RefreshBrowseStack();
                // RefreshBrowseStack has created or reused deviceViewModel by now, so it is not
                // null here.
                deviceViewModel.SetHousehold(household);
                this.IsModelValid = wasValid;
                this.initialized = true;
            }
        }
        public bool TabSelected
        {
            get { return this.tabSelected; }
            set
            {
                if (this.tabSelected != value)
                {
                    this.tabSelected = value;
                    OnPropertyChanged("TabSelected");
                    if (this.tabSelected)
                        if (!this.initialized)
                        {
                            Initialize();
                        }
                }
                // Runs on every assignment, including ones that leave the value unchanged.
                if (settingsVM != null)
                    settingsVM.StashReopenParameter();
            }
        }
        private void RefreshBrowseStack()
        {
            currentDevice = null;
            OnPropertyChanged("SelectedDevice");
            ClearDeviceList();
            // Detaches from the previous stack's sink; removal with a new delegate works because
            // delegates compare equal by target and method.
            if (browseStackEventSink != null)
                browseStackEventSink.BrowseInvalidated.Event -= new EventHandler<BrowseStackEventArgs>(BrowseStackInvalidated);
            // Replaces the stack outright; household must be non-null, which Initialize checks.
            browseStack = household.createBrowseStackWithRoot(Welratra.SCLib.Interop.sclib.SCLibGetFixedSCUri(scuriBaseBrowse));
            if (deviceViewModel == null)
            {
                // On the first build the sub view model is created around the new stack;
                // afterwards it is only handed the new stack.
                CreateDevice();
            }
            else
            {
                deviceViewModel.SetBrowseStack(browseStack);
            }
            browseStackEventSink = new BrowseStackEventSink(browseStack);
            browseStackEventSink.BrowseInvalidated.Event += new EventHandler<BrowseStackEventArgs>(BrowseStackInvalidated);
            // A synthetic zero-level invalidation reuses the real invalidation path to pop to root
            // and subscribe to the root data source.
            BrowseStackEventArgs args2 = new BrowseStackEventArgs();
            args2.NumberOfStackLevelsInvalidated = 0;
            args2.Sender = browseStack;
            BrowseStackInvalidated(this, args2);
        }
        public SCFixedSCUriID RootSCUri 
        {
            get { return this.scuriBaseBrowse; }
            set
            {
                if (this.scuriBaseBrowse != value)
                {
                    this.scuriBaseBrowse = value;
                    OnUpdated();
                }
            }
        }
        public string TabTitle
        {
            get { return this.tabTitle; }
            set
            {
                if (this.tabTitle != value)
                {
                    this.tabTitle = value;
                }
            }
        }
        /// <summary>
        /// Assigning the same household does nothing. Otherwise IsModelValid ends true whatever it
        /// was before.
        /// </summary>
        public override void Update(SCIHousehold model)
        {
            if (this.household != model)
            {
                this.IsModelValid = false;
                this.household = model;
                OnUpdated();
                this.IsModelValid = true;
            }
        }
        /// <summary>
        /// Detaches both event handlers and drops the sub view model and every browse reference.
        /// initialized and tabSelected are kept, so the next Update with a household rebuilds at
        /// once.
        /// </summary>
        public override void Invalidate()
        {
            IsModelValid = false;
            if (browseStackEventSink != null)
                browseStackEventSink.BrowseInvalidated.Event -= new EventHandler<BrowseStackEventArgs>(BrowseStackInvalidated);
            if (browseDataSourceEventSink != null)
                browseDataSourceEventSink.BrowseChanged.Event -= new EventHandler<BrowseDataSourceEventArgs>(BrowseChanged);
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
        /// Removing the old BrowseChanged handler before adding a new one keeps exactly one data
        /// source feeding the device list.
        /// </summary>
        private void BrowseStackInvalidated(object sender, BrowseStackEventArgs e)
        {
            bool valid = this.IsModelValid;
            this.IsModelValid = false;
            // Make sure we don't have outstanding browse changes.
            if (browseDataSourceEventSink != null)
                browseDataSourceEventSink.BrowseChanged.Event -= new EventHandler<BrowseDataSourceEventArgs>(BrowseChanged);
            // Since these are level 0 (device) tabs, this will always be true, it's just cleaner to leave it in place
            // in case that changes.
            if (deviceViewModel != null)
            {
                deviceViewModel.Invalidate();
                // Forcing the device to a null and neutering the DetailsView
                // is BY FAR the only way to make this rebuild work properly.
                OnPropertyChanged("Device");
            }
            // The stack must be at its root before getTopDataSource, so the subscribed source is
            // the device list and not a device's page.
            PopStackToRoot();
            // Hook the invalidation of the root display to the device list.
            // This allows us to handle properly downstream device changes.
            browseDataSource = browseStack.getTopDataSource();
            browseDataSourceEventSink = new BrowseDataSourceEventSink(browseDataSource);
            browseDataSourceEventSink.BrowseChanged.Event += new EventHandler<BrowseDataSourceEventArgs>(BrowseChanged);
            this.IsModelValid = valid;
        }
        private void PopStackToRoot()
        {
            BrowseStackHelper.PopStackToRoot(browseStack);
        }
        /// <summary>
        /// Goes through DeviceList, so a null collection is created before it is cleared.
        /// </summary>
        private void ClearDeviceList()
        {
            foreach (BrowseItemWrapper wrapper in DeviceList)
            {
                wrapper.BrowseItem = null;
            }
            DeviceList.Clear();
            OnPropertyChanged("DeviceList");
			// Also need to update Visibility for the No Zones case
			UpdateNoDevicesVisibility();
        }
        /// <summary>
        /// Rebuilds the device list from the data source that raised the event, reading items by
        /// index from 0 to NumberOfItems minus 1.
        /// </summary>
        private void BrowseChanged(object sender, BrowseDataSourceEventArgs e)
        {
            if (e.Sender == null)
            {
                throw new InvalidOperationException("No sender on browse changed event.");
            }
            // Need IsModelValid here because this ordering can conflict with other BrowseChanged events that push
            // browse data to SelectedDevice (by declaring this the main View in settings), which then pops the
            // stack above it, which invalidates us.
            bool wasValid = this.IsModelValid;
            this.IsModelValid = false;
            // Save "selected" item information
            string selBrowseSCUri = this.currentDevice == null || this.currentDevice.BrowseItem == null ? null : this.currentDevice.BrowseItem.getSCUri();
            currentDevice = null;
            ClearDeviceList();
            ObservableCollection<BrowseItemWrapper> list = new ObservableCollection<BrowseItemWrapper>();
            for (uint i = 0; i < e.NumberOfItems; i++)
            {
                BrowseItemWrapper wrapper;
                list.Add(wrapper = new BrowseItemWrapper { BrowseItem = e.Sender.getItemAtIndex(i) });
                if (wrapper.BrowseItem.getSCUri() == selBrowseSCUri)
                    this.currentDevice = wrapper;
            }
            // A new collection replaces the old one rather than being filled in place, so bindings
            // must re-read DeviceList.
            deviceList = list;
            OnPropertyChanged("DeviceList");
			// Also need to update Visibility for the No Zones case
			UpdateNoDevicesVisibility();
            // Check to see if we have a desired device to show
            bool forceClear = e.NumberOfItems != 0;
            updateOpenDevice(forceClear);
            // Runs whether or not updateOpenDevice changed the selection, so the sub view model
            // always tracks the rebuilt list.
            RefreshDeviceSettings();
            this.IsModelValid = wasValid;
        }
        public ObservableCollection<BrowseItemWrapper> DeviceList
        {
            get 
            {
                if (this.deviceList == null)
                {
                    this.deviceList = new ObservableCollection<BrowseItemWrapper>();
                }
                return this.deviceList; 
            }
        }
        /// <summary>
        /// Pops to root and pushes the selected item's SC URI, so the sub view model reads the
        /// device's own data source. With no selection it is invalidated instead.
        /// </summary>
        private void RefreshDeviceSettings()
        {
            PopStackToRoot();  // This must be done where the current UI is actually driven by OUR stuff.
            if (currentDevice != null && currentDevice.BrowseItem != null)
            {
                browseStack.push(currentDevice.BrowseItem.getSCUri());
                CreateDevice().Update(browseStack.getTopDataSource());
            }
            else if (deviceViewModel != null)
                deviceViewModel.Invalidate();
            if (settingsVM != null)
                settingsVM.StashReopenParameter();
            OnPropertyChanged("SelectedDevice");
            OnPropertyChanged("Device");
        }
        /// <summary>
        /// Building the sub view model here is lazy and needs both a stack and a household.
        /// </summary>
        public DeviceSettingsSubViewModel Device
        {
            get
            {
                    if ((this.browseStack != null) && ((this.household != null)))
                        return CreateDevice();
                return deviceViewModel;  // If we're not built yet, deliver what we have, probably null.
            }
        }
        /// <summary>
        /// Returns the single sub view model, creating it on first use. A pending tab hint is
        /// applied once with false and then cleared.
        /// </summary>
        private DeviceSettingsSubViewModel CreateDevice()
        {
            if (deviceViewModel == null)
            {
                deviceViewModel = new DeviceSettingsSubViewModel(browseStack, household, settingsVM);
            }
            if (tabHint != null)
            {
                deviceViewModel.SetTabHint(this.tabHint, false);
                tabHint = null;
            }
            DeviceSettingsSubViewModel deviceSettings = deviceViewModel;
            return deviceSettings;
        }
        /// <summary>
        /// Reading this property with no selection picks the first device and, when stack and
        /// household exist, pushes it onto the stack.
        /// </summary>
        public BrowseItemWrapper SelectedDevice
        {
            get
            {
                if ((currentDevice == null) && (DeviceList.Count > 0))
                {
                    currentDevice = DeviceList.ElementAt(0);
                    if (browseStack != null && household != null)
                        RefreshDeviceSettings();
                }
                return this.currentDevice;
            }
            set
            {
                if (currentDevice != value)
                {
                    // Writes that arrive while IsModelValid is false, as during a rebuild, are
                    // dropped.
                    if (IsModelValid)
                    {
                        currentDevice = value;
                        if (browseStack != null && household != null)
                            RefreshDeviceSettings();
                    }
                }
                if (currentDevice != null && settingsVM != null)
                    settingsVM.StashReopenParameter();
            }
        }
        /// <summary>
        /// Throws ViewModelStateException when the stack or household is missing. If the device is
        /// not yet listed, the id stays pending for BrowseChanged. If it is already selected, the
        /// hint goes straight to the sub view model with true.
        /// </summary>
        public void SetDesiredDevice(string deviceId, string extraHint)
        {
            if (browseStack == null)
                throw new ViewModelStateException("No browse stack on set desired device.");
            if (household == null)
                throw new ViewModelStateException("No household on set desired device.");
            desiredDeviceId = deviceId;
            tabHint = extraHint;
            bool desiredDeviceSet = updateOpenDevice(false);
            if (desiredDeviceSet)
            {
                RefreshDeviceSettings();
            }
            else if (currentDevice != null && currentDevice.BrowseItem != null && deviceViewModel != null)
            {
                deviceViewModel.SetTabHint(tabHint, true);
                tabHint = null;
            }
        }
        /// <summary>
        /// Matches by the device id taken from each item's SC URI. It returns true only when the
        /// match differs from the current selection; a match that is already selected clears the
        /// pending id and returns false.
        /// </summary>
        private bool updateOpenDevice(bool forceClear = false)
        {
			// Check to see if we have a desired zone
            if (desiredDeviceId != null)
			{
                BrowseItemWrapper desired = null;
				// Find the desired zone in the list
				foreach (BrowseItemWrapper wrapper in DeviceList)
				{
                    if (wrapper != null && wrapper.BrowseItem != null)
                    {
                        string deviceId = Welratra.SCLib.Interop.sclib.SCLibGetDeviceIDFromDeviceSettingsSCUri(wrapper.BrowseItem.getSCUri());
                        if (deviceId == desiredDeviceId)
                        {
                            desired = wrapper;
                            break;  // out of the foreach
                        }
                    }
				}
				// Have we found the desired wrapper?
				if (desired != null)
				{
					desiredDeviceId = null;  // Must be before RefreshDevice
					if (currentDevice != desired)
					{
						currentDevice = desired;
						return true;
					}
				}
                else if (forceClear)
                {
                    // If we flow through here, we haven't found the device we desire, but
                    // we know we've at least been evaluated with some devices available.
                    desiredDeviceId = null;
                }
			}
            return false;
        }
        /// <summary>
        /// Example: tab hint "t" and device id "d" give "t~d". An empty hint gives "d", and an
        /// empty device id gives null even when a hint exists.
        /// </summary>
        public string GetReopenParameter()
        {
            if (deviceViewModel == null)
                return null;
            string deviceId = Welratra.SCLib.Interop.sclib.SCLibGetDeviceIDFromDeviceSettingsSCUri(deviceViewModel.BaseBrowseSCUri);
            string tabHint = deviceViewModel.GetReopenTabHint();
            if (string.IsNullOrEmpty(deviceId))
                return null;
            if (string.IsNullOrEmpty(tabHint))
                return deviceId;
            else
                return tabHint + "~" + deviceId;
        }
        public Visibility Visibility
        {
            get
            {
                return this.visibility;
            }
            set
            {
                if (this.visibility != value)
                {
                    this.visibility = value;
                    OnPropertyChanged("Visibility");
                }
            }
        }
        public Visibility NoDevicesVisibility
        {
            get
            {
                return this.noDevicesVisibility;
            }
            set
            {
                if (this.noDevicesVisibility != value)
                {
                    this.noDevicesVisibility = value;
                    OnPropertyChanged("NoDevicesVisibility");
                }
            }
        }
        /// <summary>
        /// Before initialization the value is left as it is; it starts Collapsed.
        /// </summary>
        private void UpdateNoDevicesVisibility()
        {
            if(initialized)
                NoDevicesVisibility = (DeviceList != null && DeviceList.Count > 0) ? Visibility.Collapsed : Visibility.Visible;
        }
    }
}
