/*
 * Shows the sub settings of the device whose id the tab holds: enabled, level, crossover and
 * polarity. User changes are written back to the device's equalization interface. OnItemUpdated
 * finds the device in the household. When the device changed, or no sink is attached, it rebuilds
 * the rows, subscribes to the sink's sub change events and feeds a first snapshot into the same
 * handler that live events use. The rows write through the sink's Sender, so they only reach the
 * device while a sink is attached. Invalidate and a device change detach the sink.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using Welratra.Controller.Desktop.Logging;
using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.SCLib.ViewModel.SettingsMenu
{
    /// <summary>
    /// EventArgs for the SubEQ Changed events: a snapshot of the sub settings.
    /// </summary>
    public class SubEQEventArgs : EventArgs
    {
        /// <summary>
        /// One snapshot of the sub settings from the device. SubEQChanged copies each field into
        /// its row.
        /// </summary>
        public bool IsEnabled { get; set; }
        /// <summary>
        /// Position in the label list that SetUpSubEQItems reads from the device.
        /// </summary>
        public int CrossoverIndex { get; set; }
        /// <summary>
        /// Controls only the crossover row's Visibility, not its value.
        /// </summary>
        public bool ShowCrossover { get; set; }
        public int SubGain { get; set; }
        public bool SubPolarity { get; set; }
    }

    /// <summary>
    /// The sub tab of a room: sub on or off, its level, crossover and polarity, kept in step with
    /// the device through an EQ event sink.
    /// </summary>
    public class SubEQTabViewModel : TabViewModel
    {
        private SCIHousehold m_household;
        private SCIDevice m_device;
        private EQEventSink deviceEQEventSink;
        private ObservableCollection<EQItem> subEQItems;
        private EQBooleanItem subEnabledItem;
        private EQSliderTickedItem subGainItem;
        private EQListItem crossoverItem;
        private EQBooleanItem subPolarityItem;

        public SubEQTabViewModel(SCIHousehold household)
        {
            m_household = household;
        }

        public ObservableCollection<EQItem> SubEQItems
        {
            get
            {
                if (subEQItems == null)
                {
                    subEQItems = new ObservableCollection<EQItem>();
                }
                return subEQItems;
            }
        }

        /// <summary>
        /// A null household or an unknown DeviceId gives a null device, so false is returned and no
        /// sink is attached.
        /// </summary>
        protected override bool OnItemUpdated()
        {
            SCIDevice device = m_household == null ? null : m_household.lookupDevice(DeviceId);
            // A missing sink forces a rebuild even for the same device, so a call after Invalidate
            // or after a failed attach tries again.
            if (m_device != device || deviceEQEventSink == null)
            {
                // Stored before the interface check. A device without EQ support is remembered,
                // but the sink stays null, so the next call retries.
                m_device = device;
                DetachSink();

                SCIDeviceMusicEqualization deviceEQ = device == null ? null : device.QueryInterface<SCIDeviceMusicEqualization>();
                if (deviceEQ == null)
                {
                    return false;
                }

                // The rows exist before the sink is attached, so any change event can be applied
                // right away.
                SetUpSubEQItems(deviceEQ);

                deviceEQEventSink = new EQEventSink(deviceEQ);
                deviceEQEventSink.IsEnabledChanged.Event += SubEQChanged;
                deviceEQEventSink.SubGainChanged.Event += SubEQChanged;
                deviceEQEventSink.CrossoverChanged.Event += SubEQChanged;
                deviceEQEventSink.SubPolarityChanged.Event += SubEQChanged;

                // The first values are pushed through SubEQChanged, the same path as live events.
                SubEQChanged(this, new SubEQEventArgs
                {
                    IsEnabled = deviceEQ.getSubEnabled(),
                    SubGain = deviceEQ.getSubGain(),
                    CrossoverIndex = deviceEQ.getCrossoverIndex(),
                    ShowCrossover = deviceEQ.shouldShowCrossoverAdjust(),
                    SubPolarity = deviceEQ.getSubPolarity()
                });
            }
            return true;
        }

        /// <summary>
        /// The sink is detached before base.Invalidate, so no device event reaches rows of a tab
        /// that is going away.
        /// </summary>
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
                deviceEQEventSink.IsEnabledChanged.Event -= SubEQChanged;
                deviceEQEventSink.SubGainChanged.Event -= SubEQChanged;
                deviceEQEventSink.CrossoverChanged.Event -= SubEQChanged;
                deviceEQEventSink.SubPolarityChanged.Event -= SubEQChanged;
                deviceEQEventSink = null;
            }
        }

        private void SetUpSubEQItems(SCIDeviceMusicEqualization deviceEQ)
        {
            SubEQItems.Clear();
            subEnabledItem = new EQBooleanItem("SubEnabledHeader", true, SetSubEnabled, "SubEnabledLabel", "AutomationSubEnabled");
            SubEQItems.Add(subEnabledItem);
            subGainItem = new EQSliderTickedItem("SubLevelHeader", true, SetSubGain, SCIDeviceMusicEqualization.MIN_SUB_GAIN, SCIDeviceMusicEqualization.MAX_SUB_GAIN,
                "AutomationSubLevel", "LeftLabelMinus", "RightLabelPlus", 1);
            SubEQItems.Add(subGainItem);
            // The crossover labels are read once, when the rows are built. A later change to the
            // device's label list shows up only after the rows are rebuilt.
            crossoverItem = new EQListItem("CrossoverHeader", true, SetCrossover, deviceEQ.getCrossoverIndexLabels());
            SubEQItems.Add(crossoverItem);
            subPolarityItem = new EQBooleanItem("SubPolarityHeader", true, SetSubPolarity, "SubPolarityLabel", "AutomationSubPolarity");
            SubEQItems.Add(subPolarityItem);
        }

        /// <summary>
        /// Applies a snapshot to all four rows. The crossover is selected by index, and its row is
        /// collapsed when ShowCrossover is false. A call before the rows exist is logged and
        /// ignored.
        /// </summary>
        private void SubEQChanged(object sender, SubEQEventArgs e)
        {
            if (subEnabledItem == null)
            {
                LogManager.Logger.LogWarning("SubEQChanged called with no sub EQ items");
                return;
            }
            subEnabledItem.SetValueFromSCLib(e.IsEnabled);
            subGainItem.SetValueFromSCLib(e.SubGain);
            crossoverItem.SetValueFromSCLib(new EQListSelectionItem { Index = e.CrossoverIndex });
            crossoverItem.Visibility = e.ShowCrossover ? Visibility.Visible : Visibility.Collapsed;
            subPolarityItem.SetValueFromSCLib(e.SubPolarity);
        }

        /// <summary>
        /// Null, with a warning, whenever no sink is attached. Every setter below then drops its
        /// value.
        /// </summary>
        private SCIDeviceMusicEqualization DeviceEQ
        {
            get
            {
                if (deviceEQEventSink == null || deviceEQEventSink.Sender == null)
                {
                    LogManager.Logger.LogWarning("Sub EQ value set with deviceEQEventSink == null");
                    return null;
                }
                return deviceEQEventSink.Sender;
            }
        }

        private void SetSubEnabled(bool value)
        {
            SCIDeviceMusicEqualization eq = DeviceEQ;
            if (eq != null)
            {
                eq.setSubEnabled(value);
            }
        }

        private void SetSubGain(int value)
        {
            SCIDeviceMusicEqualization eq = DeviceEQ;
            if (eq != null)
            {
                eq.setSubGain(value);
            }
        }

        /// <summary>
        /// A null selection is ignored. Only the index of the selection is sent to the device.
        /// </summary>
        private void SetCrossover(EQListSelectionItem value)
        {
            SCIDeviceMusicEqualization eq = DeviceEQ;
            if (eq != null && value != null)
            {
                eq.setCrossoverIndex(value.Index);
            }
        }

        private void SetSubPolarity(bool value)
        {
            SCIDeviceMusicEqualization eq = DeviceEQ;
            if (eq != null)
            {
                eq.setSubPolarity(value);
            }
        }

        public Action ResetHandler
        {
            get { return this.OnReset; }
        }

        /// <summary>
        /// Resets the sub settings; the device reports the new values through the change events.
        /// </summary>
        public void OnReset()
        {
            SCIDeviceMusicEqualization eq = DeviceEQ;
            if (eq != null)
            {
                eq.resetSubEq();
            }
        }

        /// <summary>
        /// A changed household makes OnItemUpdated look the device up again. The rows are rebuilt
        /// only if that lookup gives a different device, or if no sink is attached.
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
