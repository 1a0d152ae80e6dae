/*
 * Shows bass, treble, balance and loudness for the device whose id the tab holds, and writes user
 * changes back to that device's equalization interface. OnItemUpdated finds the device in the
 * household. When the device changed, or no sink is attached, it rebuilds the rows, subscribes to
 * the device's EQ change events and pushes one snapshot through the same handler, so the rows
 * start with current values. Row setters reach the device through the sink's Sender, so writes
 * only work while a sink is attached. Invalidate and a device change detach the sink.
 */
using System;
using System.Collections.ObjectModel;
using Welratra.Controller.Desktop.Logging;
using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.SCLib.ViewModel.SettingsMenu
{
    /// <summary>
    /// The EQ tab of a room: bass, treble, balance and loudness, kept in step with the device
    /// through an EQ event sink.
    /// </summary>
    public class EQTabViewModel : TabViewModel
    {
        private SCIHousehold m_household;
        private SCIDevice m_device;
        private EQEventSink deviceEQEventSink;
        private ObservableCollection<EQItem> eqItems;
        private EQSliderItem bassItem;
        private EQSliderItem trebleItem;
        private EQSliderItem balanceItem;
        private EQBooleanItem loudnessItem;

        public EQTabViewModel(SCIHousehold household)
        {
            m_household = household;
        }

        public ObservableCollection<EQItem> EQItems
        {
            get
            {
                if (eqItems == null)
                {
                    eqItems = new ObservableCollection<EQItem>();
                }
                return eqItems;
            }
        }

        protected override bool OnItemUpdated()
        {
            // Without a household, the device is null. The tab is then torn down, and false is
            // returned below.
            SCIDevice device = m_household == null ? null : m_household.lookupDevice(DeviceId);
            // A missing sink also forces a rebuild, so a call after Invalidate, or after an
            // earlier failure, attaches again even for the same device.
            if (m_device != device || deviceEQEventSink == null)
            {
                // m_device is updated before the interface check, so a device without EQ support
                // is remembered. The sink stays null, so the next call tries again.
                m_device = device;
                DetachSink();

                SCIDeviceMusicEqualization deviceEQ = device == null ? null : device.QueryInterface<SCIDeviceMusicEqualization>();
                if (deviceEQ == null)
                {
                    return false;
                }

                // Rows are created before the sink is attached, so DeviceEQChanged always finds
                // them filled in once events can arrive.
                SetUpEQItems(deviceEQ);

                deviceEQEventSink = new EQEventSink(deviceEQ);
                deviceEQEventSink.BassChanged.Event += DeviceEQChanged;
                deviceEQEventSink.TrebleChanged.Event += DeviceEQChanged;
                deviceEQEventSink.BalanceChanged.Event += DeviceEQChanged;
                deviceEQEventSink.LoudnessChanged.Event += DeviceEQChanged;

                // The initial values go through the same handler as live events, so there is one
                // path for putting device values into the rows.
                DeviceEQChanged(this, new EQEventArgs
                {
                    Bass = deviceEQ.getBassLevel(),
                    Treble = deviceEQ.getTrebleLevel(),
                    Balance = deviceEQ.getLeftRightBalanceLevel(),
                    Loudness = deviceEQ.getLoudnessBoost(),
                    ShowBalance = deviceEQ.shouldShowBalance(),
                    IsFixed = !deviceEQ.isValid()
                });
            }
            // Also returned when the device and sink are unchanged, without reading the device
            // again.
            return true;
        }

        public override void Invalidate()
        {
            IsModelValid = false;
            DetachSink();
            base.Invalidate();
        }

        private void DetachSink()
        {
            if (deviceEQEventSink != null)
            {
                deviceEQEventSink.BassChanged.Event -= DeviceEQChanged;
                deviceEQEventSink.TrebleChanged.Event -= DeviceEQChanged;
                deviceEQEventSink.BalanceChanged.Event -= DeviceEQChanged;
                deviceEQEventSink.LoudnessChanged.Event -= DeviceEQChanged;
                deviceEQEventSink = null;
            }
        }

        private void SetUpEQItems(SCIDeviceMusicEqualization deviceEQ)
        {
            EQItems.Clear();
            bassItem = new EQSliderTickedItem("BassHeader", true, SetBass, SCIDeviceMusicEqualization.MIN_BASS_LEVEL, SCIDeviceMusicEqualization.MAX_BASS_LEVEL,
                "AutomationBass", "LeftLabelMinus", "RightLabelPlus", 1);
            EQItems.Add(bassItem);
            trebleItem = new EQSliderTickedItem("TrebleHeader", true, SetTreble, SCIDeviceMusicEqualization.MIN_TREBLE_LEVEL, SCIDeviceMusicEqualization.MAX_TREBLE_LEVEL,
                "AutomationTreble", "LeftLabelMinus", "RightLabelPlus", 1);
            EQItems.Add(trebleItem);
            balanceItem = new EQSliderItem("BalanceHeader", true, SetBalance, SCIDeviceMusicEqualization.MIN_BALANCE_LEVEL, SCIDeviceMusicEqualization.MAX_BALANCE_LEVEL,
                "AutomationBalance", "LeftLabelLeft", "RightLabelRight");
            EQItems.Add(balanceItem);
            loudnessItem = new EQBooleanItem("LoudnessHeader", true, SetLoudness, "LoudnessLabel", "AutomationLoudness");
            EQItems.Add(loudnessItem);
        }

        /// <summary>
        /// Copies one snapshot into all four rows. The balance row is collapsed when the device
        /// says not to show balance. If it fires before SetUpEQItems, the event is logged and
        /// dropped.
        /// </summary>
        private void DeviceEQChanged(object sender, EQEventArgs e)
        {
            if (bassItem == null)
            {
                LogManager.Logger.LogWarning("DeviceEQChanged called with no EQ items");
                return;
            }
            bassItem.SetValueFromSCLib(e.Bass);
            trebleItem.SetValueFromSCLib(e.Treble);
            balanceItem.SetValueFromSCLib(e.Balance);
            balanceItem.Visibility = e.ShowBalance ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
            loudnessItem.SetValueFromSCLib(e.Loudness);
        }

        /// <summary>
        /// The device interface as held by the sink. It is null, with a warning, after Invalidate
        /// or before the first successful OnItemUpdated, and then the setters below drop the value.
        /// </summary>
        private SCIDeviceMusicEqualization DeviceEQ
        {
            get
            {
                if (deviceEQEventSink == null || deviceEQEventSink.Sender == null)
                {
                    LogManager.Logger.LogWarning("EQ value set with deviceEQEventSink == null");
                    return null;
                }
                return deviceEQEventSink.Sender;
            }
        }

        private void SetBass(int value)
        {
            SCIDeviceMusicEqualization eq = DeviceEQ;
            if (eq != null)
            {
                eq.setBassLevel(value);
            }
        }

        private void SetTreble(int value)
        {
            SCIDeviceMusicEqualization eq = DeviceEQ;
            if (eq != null)
            {
                eq.setTrebleLevel(value);
            }
        }

        private void SetBalance(int value)
        {
            SCIDeviceMusicEqualization eq = DeviceEQ;
            if (eq != null)
            {
                eq.setLeftRightBalanceLevel(value);
            }
        }

        private void SetLoudness(bool value)
        {
            SCIDeviceMusicEqualization eq = DeviceEQ;
            if (eq != null)
            {
                eq.setLoudnessBoost(value);
            }
        }

        public Action ResetHandler
        {
            get { return this.OnReset; }
        }

        /// <summary>
        /// Resets the basic EQ; the device reports the new values through the change events.
        /// </summary>
        public void OnReset()
        {
            SCIDeviceMusicEqualization eq = DeviceEQ;
            if (eq != null)
            {
                eq.resetBasicEq();
            }
        }

        /// <summary>
        /// A different household makes OnItemUpdated look the device up again. If that lookup
        /// returns a different device, the rows and sink are rebuilt.
        /// </summary>
        public void SetHousehold(SCIHousehold household)
        {
            if (m_household != household)
            {
                m_household = household;
                OnItemUpdated();
            }
        }
    }
}
