using System;
using System.Linq;
using Welratra.SCLib.Interop;
using Welratra.Controller.Desktop.Logging;
using System.Collections.ObjectModel;

namespace Welratra.Controller.Desktop.SCLib.ViewModel.SettingsMenu
{
    /// <summary>
    /// Settings tab for one device's TV dialogue options: a ticked audio delay slider and a reset
    /// action, kept in sync with the device through an EQ event sink.
    /// </summary>
    public class TVDialogTabViewModel : TabViewModel
    {

        SCIHousehold m_household = null;
        EQEventSink deviceEQEventSink;   //for music eq and settings
        SCIDevice m_device = null;

        public TVDialogTabViewModel(SCIHousehold household)
        {
            m_household = household;
        }

        /// <summary>
        /// responds when the MVVM selection changes;
        /// </summary>
        protected override bool OnItemUpdated()
        {
            SCIDevice newDevice = m_household.lookupDevice(this.DeviceId);

            // Work is done only when the looked-up device differs or no sink is attached, so repeated
            // selection updates for the same subscribed device neither rebuild the items nor subscribe twice.
            if (m_device != newDevice || deviceEQEventSink == null)
            {
                m_device = newDevice;

                // Detach from the previous device's sink before anything else, so a device without
                // EQ support does not keep receiving the old device's delay changes.
                if (deviceEQEventSink != null)
                {
                    deviceEQEventSink.AudioDelayChanged.Event -= AudioDelayChanged;
                    deviceEQEventSink = null;
                }

                SCIDeviceMusicEqualization deviceEQ = newDevice == null ? null : newDevice.QueryInterface<SCIDeviceMusicEqualization>();      // Not all speakers have EQ Support.
                if (deviceEQ == null)
                {
                    // No sink is attached, so a later update for the same device retries this check.
                    return false;
                }

                SetUpSubEQItems(deviceEQ);

                // The sink is created after the items so that an early AudioDelayChanged event
                // finds audioDelayItem set.
                deviceEQEventSink = new EQEventSink(deviceEQ);
                deviceEQEventSink.AudioDelayChanged.Event += AudioDelayChanged;

                // Seed the slider from the device's current delay, because the sink only reports
                // later changes.
                this.audioDelayItem.SetValueFromSCLib(deviceEQ.getTVAudioDelay());
            }

            return true;
        }

        /// <summary>
        /// marks the model invalid and detaches from SCLib events
        /// </summary>
        public override void Invalidate()
        {
            // Marked invalid before unsubscribing; m_device stays set, and a later OnItemUpdated
            // for the same device re-subscribes because the sink is cleared.
            base.IsModelValid = false;

            if (deviceEQEventSink != null)
            {
                deviceEQEventSink.AudioDelayChanged.Event -= AudioDelayChanged;
                deviceEQEventSink = null;
            }

            base.Invalidate();
        }

        ObservableCollection<EQItem> tvDialogEQItems;
        EQSliderTickedItem audioDelayItem;

        public ObservableCollection<EQItem> TVDialogEQItems
        {
            get
            {
                if (tvDialogEQItems == null)
                {
                    tvDialogEQItems = new ObservableCollection<EQItem>();
                }
                return tvDialogEQItems;
            }
        }

        /// <summary>
        /// Initializes EQ items and populates currently selected EQ index with current device setting
        /// </summary>
        /// <param name="deviceEQ">SCIDeviceMusicEqualization</param>
        private void SetUpSubEQItems(SCIDeviceMusicEqualization deviceEQ)
        {
            // clear any items in previously used view model -- mostly for debugging
            TVDialogEQItems.Clear();

            // The slider range is the device's MIN_TV_AUDIO_DELAY to MAX_TV_AUDIO_DELAY in steps
            // of 1.
            this.audioDelayItem = new EQSliderTickedItem("AudioDelayHeader", true, SetAudioDelay, SCIDeviceMusicEqualization.MIN_TV_AUDIO_DELAY, SCIDeviceMusicEqualization.MAX_TV_AUDIO_DELAY, "AutomationAudioDelay", "LeftLabelMin", "RightLabelMax", 1);
            TVDialogEQItems.Add(this.audioDelayItem);
        }

        // audio delay changed by user
        private void SetAudioDelay(int value)
        {
            // With no EQ-capable device selected the user's value is dropped and only a warning is
            // logged.
            if (deviceEQEventSink != null && deviceEQEventSink.Sender != null)
            {
                deviceEQEventSink.Sender.setTVAudioDelay(value);
            }
            else
            {
                LogManager.Logger.LogWarning("SetTVAudioDelay called with deviceEQEventSink == null");
            }
        }

        // audio delay changed by sclib
        private void AudioDelayChanged(object sender, SoundbarEQEventArgs e)
        {
            if (audioDelayItem != null)
            {
                // Values from SCLib go through SetValueFromSCLib rather than the setter, so they
                // are shown without being sent back to the device.
                audioDelayItem.SetValueFromSCLib(e.AudioDelay);
            }
            else
            {
                LogManager.Logger.LogWarning("AudioDelayChanged called with audioDelayItem == null");
            }
        }

        public Action ResetHandler
        {
            get
            {
                return this.OnReset;
            }
        }

        public void OnReset()
        {
            // Reset is sent to the device; the new delay should arrive back through
            // AudioDelayChanged rather than being set here.
            if (deviceEQEventSink != null && deviceEQEventSink.Sender != null)
            {
                deviceEQEventSink.Sender.resetTVDialog();
            }
            else
            {
                LogManager.Logger.LogWarning("OnReset called with deviceEQEventSink == null");
            }
        }

        public void SetHousehold(SCIHousehold household)
        {
            // Changing household re-runs the lookup for the current DeviceId; setting the same
            // household again does nothing.
            if (this.m_household != household)
            {
                this.m_household = household;
                this.OnItemUpdated();
            }
        }
    }
}
